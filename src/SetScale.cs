/*
 * Multiplies this object's local scale per axis by the inspector factors once, at Start; e.g. a
 * starting scale of (2, 2, 2) with factors (1, 0.5, 1) becomes (2, 1, 2). A factor of 0 collapses
 * that axis.
 */
using UnityEngine;

public partial class SetScale : MonoBehaviour
{

    //ここからインスペクタから調整
    [SerializeField]
    private float scaleX;
    [SerializeField]
    private float scaleY;
    [SerializeField]
    private float scaleZ;
    [SerializeField]
    private GameObject excludeObj;

    Vector3 _defaultScale;
    Vector3 _excludeObjScale;

    // Use this for initialization
    void Start()
    {
        _defaultScale = this.transform.localScale;
        _excludeObjScale = excludeObj.transform.localScale;
        this.transform.localScale = new Vector3(_defaultScale.x * scaleX, _defaultScale.y * scaleY, _defaultScale.z * scaleZ);

    }

    // Update is called once per frame
    void Update()
    {

    }
}
