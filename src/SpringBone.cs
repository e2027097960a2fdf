using UnityEngine;

/// <summary>
/// A swinging bone of the hair or skirt, stepped by SpringManager after the pose of the frame: the bone
/// turns toward where its first child's tip would hang, pulled back toward its rest direction by
/// stiffness, slowed by drag, pulled by springForce, and kept out of each collider's radius.
/// </summary>
public class SpringBone : MonoBehaviour
{
    public float radius = 0.05f;
    public float stiffnessForce = 0.01f;
    public float dragForce = 0.4f;
    public Vector3 springForce = new Vector3(0.0f, -0.0001f, 0.0f);
    public SpringCollider[] colliders;

    private Transform _child;
    private Vector3 _boneAxis;
    private float _springLength;
    private Quaternion _localRotation;
    private Vector3 _currTipPos;
    private Vector3 _prevTipPos;

    private void Start()
    {
        _child = transform.GetChild(0);
        _boneAxis = transform.InverseTransformDirection(_child.position - transform.position).normalized;
        _springLength = Vector3.Distance(transform.position, _child.position);
        _localRotation = transform.localRotation;
        _currTipPos = _prevTipPos = _child.position;
    }

    public void UpdateSpring()
    {
        // Start from the rest pose, then aim at the simulated tip.
        transform.localRotation = _localRotation;

        Vector3 velocity = (_currTipPos - _prevTipPos) * (1.0f - dragForce);
        Vector3 restPull = transform.TransformDirection(_boneAxis) * stiffnessForce;
        _prevTipPos = _currTipPos;
        _currTipPos = KeepLength(_currTipPos + velocity + restPull + springForce);

        foreach (var col in colliders)
        {
            Vector3 away = _currTipPos - col.transform.position;
            float minDistance = radius + col.radius;
            if (away.magnitude < minDistance)
            {
                _currTipPos = KeepLength(col.transform.position + away.normalized * minDistance);
            }
        }

        Vector3 aim = transform.TransformDirection(_boneAxis);
        transform.rotation = Quaternion.FromToRotation(aim, _currTipPos - transform.position) * transform.rotation;
    }

    private Vector3 KeepLength(Vector3 tip)
    {
        return transform.position + (tip - transform.position).normalized * _springLength;
    }
}
