/*
 * Keeps this camera aimed at the midpoint between two players and widens its field of view as they
 * separate. Players missing from the inspector are found by tag in Start and again in each
 * LateUpdate while null. LateUpdate acts only while isLookAt is set and both exist: it moves
 * targetObj under the midpoint at targetObj's own height, then points the camera at it.
 */
using UnityEngine;

public partial class CameraKeepLooking : MonoBehaviour
{
    public bool isLookAt;
    private Camera m_camera;
    /// <summary>
    /// Base field of view captured in Start; each frame's value is computed fresh from it rather
    /// than accumulated.
    /// </summary>
    private float m_fov;
    [SerializeField] private GameObject player1;
    [SerializeField] private GameObject player2;
    [SerializeField] private GameObject targetObj;
    private Vector3 m_centerPos;

    // Use this for initialization
    void Start()
    {
        if (player1 == null)
        {
            player1 = GameObject.FindGameObjectWithTag("Player1");
        }
        if (player2 == null)
        {
            player2 = GameObject.FindGameObjectWithTag("Player2");
        }
        m_camera = this.GetComponent<Camera>();
        m_fov = m_camera.fieldOfView; ;
    }

    void LateUpdate()
    {
        if(isLookAt)
        {
            if (player1 == null)
            {
                player1 = GameObject.FindGameObjectWithTag("Player1");
            }
            if (player2 == null)
            {
                player2 = GameObject.FindGameObjectWithTag("Player2");
            }
            if (player1 != null && player2 != null)
            {
                m_centerPos = Vector3.Lerp(player1.transform.position, player2.transform.position, 0.5f);
                float dist = Vector3.Distance(player1.transform.position, player2.transform.position);
                float x = 2f <= (m_centerPos.x * 10f) ? 2f : m_centerPos.x * 10f;
                // With base 38, players 2 apart and midpoint x 0.1, this gives 38 + 6 + 1 = 45;
                // the x term adds at most 2, and a negative midpoint x lowers the result with no
                // floor.
                m_camera.fieldOfView = m_fov + dist *3f + x;

                Vector3 pos = new Vector3(m_centerPos.x, targetObj.transform.position.y, m_centerPos.z);
                targetObj.transform.position = pos;
                this.transform.LookAt(targetObj.transform);
            }
        }
    }
}
