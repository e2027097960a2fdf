/*
 * Plays facial expressions on an Animator on the same GameObject. Each named expression sets
 * ChangeState to a fixed number and fires TriggerChange, while the mouth, attack and face-type
 * methods fire their own triggers. Update starts one looping coroutine, choosing from playStates
 * if playSelectedExpression is set, otherwise from 0 to maxState minus one if playRandomExpression
 * is set. It also starts or stops a talking loop that alternates mouth triggers every 2 seconds as
 * the talking flag changes. Most methods return early until Start has assigned the Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ExpressionController : MonoBehaviour
{
    // Enum
    public enum expressionState
    {
        /// <summary>
        /// Values run 0 to 12 in this order; SelectExpression casts them to ChangeState, and the
        /// named methods below use the same numbers, so reordering entries changes what plays.
        /// </summary>
        Normal,
        Surprise,
        Talking,
        Smile,
        PositiveSurprise,
        Tehepero,
        Sad,
        Chu,
        MouthOpen,
        Grad,
        Angry,
        Aversion,
        Ouch,
    }

    // Public変数
    public bool playRandomExpression;
    /// <summary>
    /// Takes priority over playRandomExpression when Update starts a loop.
    /// </summary>
    public bool playSelectedExpression;
    public bool talking;

    // Serialize変数
    // Private変数
    [SerializeField] private int maxState;
    /// <summary>
    /// Needs at least one entry when playSelectedExpression, PlayNextExpression or
    /// PlayPreviouExpression is used, since they index into it.
    /// </summary>
    [SerializeField] private expressionState[] playStates;
    /// <summary>
    /// Seconds between expression changes; zero or less picks a random 1 to 3 seconds each time.
    /// </summary>
    [SerializeField] private float interval;

    private bool _isStopAnimation = false;
    private GameObject girlHead;
    private Animator m_anim;
    private int _nowState;
    private int _nowPlayStateIndex;
    /// <summary>
    /// Set once a loop coroutine starts, so Update starts only one; only Normal clears it, letting
    /// Update start another loop.
    /// </summary>
    private bool _nowPlayingExpression;


    /// <summary>
    /// Set by LoopTalking as soon as it starts, which keeps Update from starting it again.
    /// </summary>
    private bool _nowTalking;

    // Use this for initialization
    private void Start()
    {
        girlHead = gameObject;
        m_anim = girlHead.GetComponent<Animator>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (!_nowPlayingExpression)
        {
            if (playSelectedExpression)
            {
                StartCoroutine(SelectExpression());
                _nowPlayingExpression = true;
            }
            else
            if (playRandomExpression)
            {
                StartCoroutine(RandomExpression());
                _nowPlayingExpression = true;
            }
        }

        if (this.talking && !_nowTalking)
        {
            // Started by name so the StopCoroutine call by name below can end it.
            StartCoroutine("LoopTalking");
        }
        else if (!this.talking && _nowTalking)
        {
            this._nowTalking = false;
            StopCoroutine("LoopTalking");
        }
    }

    /// <summary>
    /// Freezes the Animator with speed 0; the flag makes repeated calls do nothing and lets
    /// ResumeAnimation restore speed 1.
    /// </summary>
    public void StopAnimation()
    {
        if (_isStopAnimation)
        {
            return;
        }

        _isStopAnimation = true;
        this.m_anim.speed = 0;
    }

    public void ResumeAnimation()
    {
        if (!_isStopAnimation)
        {
            return;
        }

        _isStopAnimation = false;
        this.m_anim.speed = 1;
    }

    public void RandomExpressionOFF()
    {
        playRandomExpression = false;
    }
    public void SelectedExpressionOFF()
    {
        playSelectedExpression = false;
    }

    private IEnumerator RandomExpression()
    {
        while (true)
        {
            // The integer Random.Range excludes its upper bound, so states 0 to maxState minus one
            // are chosen.
            int state = Random.Range(0, maxState);
            ChangeState(state);

            float t = 0 < interval ? interval : Random.Range(1f, 3f);
            yield return new WaitForSeconds(t);
        }
    }

    private IEnumerator SelectExpression()
    {
        // This loop ends after its current wait once SelectedExpressionOFF clears the flag;
        // RandomExpressionOFF only keeps a new random loop from starting.
        while (playSelectedExpression)
        {
            int idx = Random.Range(0, playStates.Length);
            ChangeState((int)playStates[idx]);

            float t = 0 < interval ? interval : Random.Range(1f, 3f);
            yield return new WaitForSeconds(t);
        }
    }

    private IEnumerator LoopTalking()
    {
        this._nowTalking = true;

        while (true)
        {
            MouthTalking();
            yield return new WaitForSeconds(2f);
            MouthNormal();
            yield return new WaitForSeconds(2f);
        }
    }

    private void ChangeNextState()
    {
        _nowState++;
        if (maxState <= _nowState)
        {
            _nowState = 0;
        }
        ChangeState(_nowState);
    }

    private void ChangeState(int state)
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", state);
        m_anim.SetTrigger("TriggerChange");
    }
    public void AttackFace()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerAttack");
    }
    public void ReceiveAttackFace()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerReceiveAttack");
        MouthOpen();
    }
    public void ReceiveCounterAttackFace()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerOuch");
        MouthOpen();
    }


    /// <summary>
    /// ランダムなポジティブ表現
    /// </summary>
    public void RandomPositive()
    {
        // Random.Range(0, 10) gives 0 to 9: 6 to 9 (40%) plays Tehepero, 4 to 5 (20%) Grad with
        // talking mouth, 2 to 3 (20%) Chu, and 0 to 1 (20%) Smile with talking mouth.
        int rnd = Random.Range(0, 10);
        // テヘペロ
        if (6 <= rnd)
        {
            Tehepero();
        }
        // ニッコリ
        else if (4 <= rnd)
        {
            Grad();
            MouthTalking();
        }
        // チュ
        else if (2 <= rnd)
        {
            Chu();
        }
        // ウフフ
        else
        {
            Smile();
            MouthTalking();
        }
    }

    /// <summary>
    /// ランダムなネガティブ表現
    /// </summary>
    public void RandomAversion()
    {
        // Both upper ranges play Surprise with an open mouth, 60% together; 0 to 3 (40%) plays
        // Sad.
        int rnd = Random.Range(0, 10);

        // びっくり
        if (6 <= rnd)
        {
            Surprise();
            MouthOpen();
        }
        // えー
        else if (4 <= rnd)
        {
            Surprise();
            MouthOpen();
        }
        // 悲しいの
        else
        {
            Sad();
            MouthOpen();
        }
    }

    /// <summary>
    /// 喜ぶ時の表情
    /// </summary>
    public void Positive()
    {
        // 40% Grad with talking mouth, 20% Grad alone, 20% Smile with talking mouth, 20% Smile
        // with open mouth.
        int rnd = Random.Range(0, 10);

        // にっこり
        if (6 <= rnd)
        {
            Grad();
            MouthTalking();
        }
        // きゃ
        else if (4 <= rnd)
        {
            Grad();
        }
        // うふ
        else if (2 <= rnd)
        {
            Smile();
            MouthTalking();
        }
        // うふ口開け
        else
        {
            Smile();
            MouthOpen();
        }
    }

    public void PlayNextExpression()
    {
        this._nowPlayStateIndex++;
        // Wraps to 0 past the end; with 3 entries, calls from the start value 0 play indices 1, 2,
        // 0.
        this._nowPlayStateIndex = this.playStates.Length <= this._nowPlayStateIndex ? 0 : this._nowPlayStateIndex;

        ChangeState((int)this.playStates[this._nowPlayStateIndex]);
    }

    public void PlayPreviouExpression()
    {
        this._nowPlayStateIndex--;
        // Wraps to the last entry below 0, so the first call from the start value 0 plays the last
        // entry.
        this._nowPlayStateIndex = this._nowPlayStateIndex < 0 ? this.playStates.Length - 1 : this._nowPlayStateIndex;

        ChangeState((int)this.playStates[this._nowPlayStateIndex]);
    }

    public void TalkingON()
    {
        this.talking = true;
    }

    public void TalkingOFF()
    {
        this.talking = false;
    }

    public void Normal()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 0);
        m_anim.SetTrigger("TriggerChange");
        // Clearing this lets Update start a new expression loop next frame if either play flag is
        // set.
        _nowPlayingExpression = false;
    }

    public void Smile()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 3);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Surprise()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 1);
        m_anim.SetTrigger("TriggerChange");
    }

    public void PositiveSurprise()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 4);
        MouthSmile();
        m_anim.SetTrigger("TriggerChange");
    }

    public void Tehepero()
    {
        if (m_anim == null) return;

        // Clears the talking flag, so Update stops LoopTalking on its next frame.
        TalkingOFF();
        m_anim.SetInteger("ChangeState", 5);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Sad()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 6);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Chu()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 7);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Grad()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 9);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Angry()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 10);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Aversion()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 11);
        m_anim.SetTrigger("TriggerChange");
    }

    public void Ouch()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 12);
        m_anim.SetTrigger("TriggerChange");
    }

    public void MouthNormal()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerMouthNormal");
    }

    public void MouthOpen()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerMouthOpen");
    }

    public void MouthTalking()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerKuchipaku");
    }
    public void MouthSmile()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerMouthSmile");
    }


    public void Face_TypeA()
    {
        if (m_anim == null) return;

        m_anim.SetInteger("ChangeState", 0);
        m_anim.SetTrigger("TriggerChange");
        // Each face-type method sets its own bool and clears the other two, so only one is true
        // after any call.
        m_anim.SetBool("FaceTypeA", true);
        m_anim.SetBool("FaceTypeB", false);
        m_anim.SetBool("FaceTypeC", false);
    }
    public void Face_TypeB()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerFaceTypeB");
        m_anim.SetBool("FaceTypeA", false);
        m_anim.SetBool("FaceTypeB", true);
        m_anim.SetBool("FaceTypeC", false);
    }
    public void Face_TypeC()
    {
        if (m_anim == null) return;

        m_anim.SetTrigger("TriggerFaceTypeC");
        m_anim.SetBool("FaceTypeA", false);
        m_anim.SetBool("FaceTypeB", false);
        m_anim.SetBool("FaceTypeC", true);
    }

    public void TalkingSwitch()
    {
        this.talking = !this.talking;
    }
}
