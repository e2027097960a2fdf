/*
 * Drives an Animator on the same GameObject through its ChangeState integer, FaceType bools and
 * triggers. _anim is assigned only in Start, so the public methods rely on Start having run.
 */
using UnityEngine;

public class ActionChanger : MonoBehaviour
{
    // Serialize変数
    // Private変数
    [SerializeField] private int maxState;
    private Animator _anim;
    private int _nowState;

    // Use this for initialization
    private void Start()
    {
        _anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    private void Update()
    {

    }

    public void ChangeState()
    {
        _nowState++;
        // Wraps to 0 on reaching maxState: with maxState 3, calls from 0 give 1, 2, 0, 1; with
        // maxState 0 or less the state stays 0.
        if (maxState <= _nowState)
        {
            _nowState = 0;
        }
        _anim.SetInteger("ChangeState", _nowState);
        _anim.SetTrigger("TriggerChange");
    }


    public void Face_TypeA()
    {
        _anim.SetInteger("ChangeState", 0);
        _anim.SetTrigger("TriggerChange");

        _anim.SetBool("FaceTypeB", false);
        _anim.SetBool("FaceTypeC", false);
    }
    public void Face_TypeB()
    {
        _anim.SetTrigger("TriggerFaceTypeB");
        _anim.SetBool("FaceTypeB", true);
    }
    public void Face_TypeC()
    {
        _anim.SetTrigger("TriggerFaceTypeC");
        _anim.SetBool("FaceTypeC", true);
    }
}
