/*
 * Shows a number of audience objects that depends on a crowd-size level. SetAudience walks the
 * serialized array in order and activates the first N entries, where N comes from GetShowCount,
 * and it hides the rest. Init hides every entry.
 */
using UnityEngine;

public partial class AudienceManager : MonoBehaviour
{
    [SerializeField] private GameObject[] m_audiences;

    /// <summary>
    /// Crowd-size levels in increasing order; GetShowCount maps each one to a count of visible
    /// entries.
    /// </summary>
    public enum howMany
    {
        none ,
        small ,
        middle ,
        large ,
        largest ,
    };

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void Init()
    {
        foreach (GameObject Ob in m_audiences)
        {
            Ob.SetActive(false);
        }
    }

    /// <param name="how"></param>
    public void SetAudience(AudienceManager.howMany how)
    {
        int i = 0;
        foreach (GameObject Ob in m_audiences)
        {
            // With largest (count 4) and six entries, indices 0–3 become active and 4–5 inactive.
            // Entries past the fourth are hidden at every level.
            Ob.SetActive((i < GetShowCount(how)));
            i++;
        }
    }

    /// <param name="how"></param>
    /// <returns></returns>
    private int GetShowCount(AudienceManager.howMany how)
    {
        // none, and any value outside the enum, falls to default and returns 0, so every entry is
        // hidden.
        switch (how)
        {
            case AudienceManager.howMany.small:
                return 1;
            case AudienceManager.howMany.middle:
                return 2;
            case AudienceManager.howMany.large:
                return 3;
            case AudienceManager.howMany.largest:
                return 4;                
            default:
                return 0;
        }
    }
}
