/*
 * Switches on and off, and retargets, two FinalIK LookAtIK components for the head and the eyes,
 * found among this object's children. Init must run before any other method. It also records each
 * solver's starting target so the Reset methods can restore it.
 */
using UnityEngine;
using RootMotion.FinalIK;

public class FinalIKLookAtController : MonoBehaviour {

    private LookAtIK m_lookAtIK_Head;
    private LookAtIK m_lookAtIK_Eye;

    private Transform m_defaulLookAt_Head;
    private Transform m_defaulLookAt_Eye;

    void Start() {
    }

    void Update () {
    }

    public void Init() {
        // The head is the first LookAtIK found and the eyes are the second, in
        // GetComponentsInChildren order; with fewer than two, this throws.
        m_lookAtIK_Head = GetComponentsInChildren<LookAtIK>()[0];
        m_lookAtIK_Eye = GetComponentsInChildren<LookAtIK>()[1];
        m_defaulLookAt_Head = m_lookAtIK_Head.solver.target;
        m_defaulLookAt_Eye = m_lookAtIK_Eye.solver.target;
    }

    public void LookAtON() {
        LookAtON_Head();
        LookAtON_Eye();
    }

    public void LookAtOFF() {
        LookAtOFF_Head();
        LookAtOFF_Eye();
    }

    public void LookAtON_Head() {
        m_lookAtIK_Head.enabled = true;
    }

    public void LookAtOFF_Head() {
        m_lookAtIK_Head.enabled = false;
    }

    public void LookAtON_Eye() {
        m_lookAtIK_Eye.enabled = true;
    }

    public void LookAtOFF_Eye() {
        m_lookAtIK_Eye.enabled = false;
    }

    public void Reset() {
        ResetHead();
        ResetEye();
    }
    
    public void ResetAfterInterval(float time) {
        // Invoke finds the method by its name string, so renaming Reset breaks this call without a
        // compile error.
        Invoke("Reset", time);
    }

    public void ResetHead() {
        m_lookAtIK_Head.solver.target = m_defaulLookAt_Head;
    }

    public void ResetEye() {
        m_lookAtIK_Eye.solver.target = m_defaulLookAt_Eye;
    }


    public void LookAtHead(Transform target) {
        m_lookAtIK_Head.solver.target = target;
    }

    public void LookAtEye(Transform target) {
        m_lookAtIK_Eye.solver.target = target;
    }
}
