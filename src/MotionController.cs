/*
 * Plays body animations on the Animator found on girlBody by setting its ChangeState integer and
 * firing TriggerChange. When no loop is running, Update starts one looping coroutine, and selected
 * motions from playStates take priority over random state numbers. _nowPlayingMotion stops Update
 * from starting a second loop; StopSelectedMotion and ResumeSelectedMotion work with it to pause
 * and restart the selected loop. Every frame, and at each loop step, layer 3's weight follows
 * whether a hand bag is equipped. Public helpers each send one fixed state number, and
 * PlayNextMotion/PlayPreviouMotion step through playStates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Common;

public partial class MotionController : MonoBehaviour {

    /// <summary>
    /// The int values 0 to 21 of these members are what playStates entries send as the ChangeState
    /// parameter.
    /// </summary>
    public enum motionState : int
    {
        Idle,
        FingerSwing,
        Haita1,
        Onedari,
        Surprise,
        Unaduki,
        Kawaii,
        Onegai,
        ChinHand,
        Win,
        PhotoPose1,
        PhotoPose2,
        PhotoPose3,
        Idle2,
        ArmCross,
        Idle4,
        Idle5,
        SexyPose1,
        HideBust,
        WaitPose1,
        WaitPose2,
        FingerHands
    };

    public bool playRandomMotion;
    public bool playSelectedMotion;

    [SerializeField]
    private GameObject girlBody;
    /// <summary>
    /// The exclusive upper bound for random states, so with maxState 10 RandomMotion picks 0 to 9.
    /// </summary>
    [SerializeField]
    private int maxState;
    [SerializeField]
    private motionState[] playStates;
    /// <summary>
    /// Seconds between motions. Zero or a negative value makes each wait a random 1 to 3 seconds
    /// instead.
    /// </summary>
    [SerializeField]
    private float interval;

    private Animator _anim;
    private int _nowState;
    private int _nowPlayStateIndex;
    private bool _nowPlayingMotion;
    /// <summary>
    /// A single enumerator is made in Start and kept, so StopSelectedMotion can stop the same
    /// coroutine that Update started.
    /// </summary>
    private IEnumerator m_selectMotionCoroutine;

	// Use this for initialization
	void Start () {
        _anim = girlBody.GetComponent<Animator>();
        m_selectMotionCoroutine = SelectMotion();

    }

    // Update is called once per frame
    void Update() {
        // Common MOTION about Left hand
        LeftArmMotion();

        // The flag stays true after a loop ends or is stopped, so no loop starts again until
        // ResumeSelectedMotion clears it.
        if (!_nowPlayingMotion)
        {
            if (playSelectedMotion)
            {
                StartCoroutine(m_selectMotionCoroutine);
                _nowPlayingMotion = true;
            }
            else if (playRandomMotion)
            {
                StartCoroutine(RandomMotion());
                _nowPlayingMotion = true;
            }
        }

    }

    private void LeftArmMotion()
    {
        if (StatusManager.IsEquipHandBag())
        {
            // Weight 1 fully applies animation layer 3 over the base motion, and 0 removes it.
            _anim.SetLayerWeight(3, 1);
        }
        else
        {
            _anim.SetLayerWeight(3, 0);
        }
    }

    private IEnumerator RandomMotion()
    {
        // The flag is checked only after each wait, so clearing it ends the loop once the current
        // interval has run out.
        while (playRandomMotion)
        {
            LeftArmMotion();

            int state = UnityEngine.Random.Range(0, maxState);
            ChangeState(state);

            float t = 0f < interval ? interval : UnityEngine.Random.Range(1f, 3f);
            yield return new WaitForSeconds(t);
        }
    }

    private IEnumerator SelectMotion()
    {
        while (playSelectedMotion)
        {
            LeftArmMotion();

            // playStates must not be empty: Range(0, 0) returns 0, and reading index 0 of an empty
            // array throws.
            int idx = UnityEngine.Random.Range(0, playStates.Length);
            ChangeState((int)playStates[idx]);

            float t = 0f < interval ? interval : UnityEngine.Random.Range(1f, 3f);
            yield return new WaitForSeconds(t);
        }
    }

    private void ChangeState(int state)
    {
        this._anim.SetInteger("ChangeState", state);
        this._anim.SetTrigger("TriggerChange");
    }

    public void StopSelectedMotion()
    {
        // Clearing playSelectedMotion alone would end the loop only after the current wait, while
        // stopping the coroutine ends it at once. _nowPlayingMotion stays true.
        StopCoroutine(m_selectMotionCoroutine);
        playSelectedMotion = false;
    }

    public void ResumeSelectedMotion()
    {
        // Clearing _nowPlayingMotion lets the next Update start the stored coroutine again.
        _nowPlayingMotion = false;
        playSelectedMotion = true;
    }

    public void PlayNextMotion()
    {
        // Wraps forward: with three states, index 2 becomes 3 and is reset to 0. This index is
        // kept apart from the random picks that SelectMotion makes.
        _nowPlayStateIndex++;
        _nowPlayStateIndex = (playStates.Length <= _nowPlayStateIndex) ? 0 : _nowPlayStateIndex;
        ChangeState((int)(playStates[_nowPlayStateIndex]));
    }

    public void PlayPreviouMotion()
    {
        // Wraps backward: index 0 becomes -1 and is reset to Length - 1.
        _nowPlayStateIndex--;
        _nowPlayStateIndex = (_nowPlayStateIndex < 0) ? playStates.Length - 1 : _nowPlayStateIndex;
        ChangeState((int)(playStates[_nowPlayStateIndex]));
    }

    // 待機
    public void Idle()
    {
        // These helpers write fixed numbers straight to the animator rather than calling
        // ChangeState. Here 0 matches motionState.Idle.
        _anim.SetInteger("ChangeState", 0);
        _anim.SetTrigger("TriggerChange");
    }

    // ハイタッチ1
    public void Haita1()
    {
        _anim.SetInteger("ChangeState", 1);
        _anim.SetTrigger("TriggerChange");
    }

    // ハイタッチ2
    public void Haita2()
    {
        _anim.SetInteger("ChangeState", 2);
        _anim.SetTrigger("TriggerChange");
    }

    // おねだり
    public void Onedari()
    {
        _anim.SetInteger("ChangeState", 3);
        _anim.SetTrigger("TriggerChange");
    }

    // びっくり
    public void Surprise()
    {
        _anim.SetInteger("ChangeState", 4);
        _anim.SetTrigger("TriggerChange");
    }

    // うなずき
    public void Unaduki()
    {
        _anim.SetInteger("ChangeState", 5);
        _anim.SetTrigger("TriggerChange");
    }

    //かわいー
    public void Kawaii()
    {
        _anim.SetInteger("ChangeState", 6);
        _anim.SetTrigger("TriggerChange");
    }

    // おねがいあらがい
    public void Onegai()
    {
        _anim.SetInteger("ChangeState", 7);
        _anim.SetTrigger("TriggerChange");
    }

    // 手首当て
    public void ChinHand()
    {
        _anim.SetInteger("ChangeState", 8);
        _anim.SetTrigger("TriggerChange");
    }

    // 腕組み
    public void ArmCross()
    {
        _anim.SetInteger("ChangeState", 14);
        _anim.SetTrigger("TriggerChange");
    }

    // バストを隠す
    public void HideBust()
    {
        _anim.SetInteger("ChangeState", 18);
        _anim.SetTrigger("TriggerChange");
    }

    public void Win()
    {
        _anim.SetInteger("ChangeState", 9);
        _anim.SetTrigger("TriggerChange");
    }

    public void SexyPose1()
    {
        _anim.SetInteger("ChangeState", 17);
        _anim.SetTrigger("TriggerChange");
    }

    public void WaitPose1()
    {
        _anim.SetInteger("ChangeState", 19);
        _anim.SetTrigger("TriggerChange");
    }

    public void WaitPose2()
    {
        _anim.SetInteger("ChangeState", 20);
        _anim.SetTrigger("TriggerChange");
    }

    public void WaveHands()
    {
        _anim.SetInteger("ChangeState", 21);
        _anim.SetTrigger("TriggerChange");
    }

}
