using UnityEngine;

/// <summary>
/// Inspector values become the raw x, y, z rotation components, applied once at start; only w comes
/// from the starting local rotation.
/// </summary>
public class SetPosition : MonoBehaviour {

    //ここからインスペクタから調整
    [SerializeField]
    private float rotationX;
    [SerializeField]
    private float rotationY;
    [SerializeField]
    private float rotationZ;

    Quaternion _defaultRotation;
    // Use this for initialization
    void Start () {
        _defaultRotation = this.transform.localRotation;
        this.transform.rotation = new Quaternion(rotationX, rotationY, rotationZ, _defaultRotation.w);

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
