/*
 * Makes the character react to screen touches. Each ended touch is raycast from the main camera,
 * and a hit on a collider tagged DangerousZone or Player1 starts a reaction made of motion,
 * expression, voice and look-at calls. A reaction pauses the automatic motion and expression
 * loops, and a delayed Invoke later calls ReactionNormal, which restores the modes saved in Start
 * and clears the busy flag. Dangerous touches are counted; once the count reaches
 * osawariCountUntilOut the character plays an angry sequence ending in AngerMode, which does not
 * return to normal.
 */
using UnityEngine;
using Common;
using UnityEngine.AI;

public partial class ReiReactionController : MonoBehaviour {

    [SerializeField]
    private EvroRex.Targeting m_targeting;
    [SerializeField]
    private MotionController m_motion;
    [SerializeField]
    private ExpressionController m_expression;
    [SerializeField]
    private ReiVoiceManager m_voice;
    [SerializeField]
    private FinalIKLookAtController m_LookAtCtrl;
    [SerializeField]
    private GameObject m_player;
    [SerializeField]
    private GameObject m_objLookAtMe;
    [SerializeField]
    private GameObject m_objLookAtRandom;

    public float distance = 100f;
    /// <summary>
    /// How many dangerous touches happen before ReactionOut replaces ReactionTouchDangerous.
    /// </summary>
    public int osawariCountUntilOut = 4;
    private int m_osawariCount;
    /// <summary>
    /// Set while a reaction is playing. Each Reaction method returns at once while it is set, and
    /// only ReactionNormal clears it.
    /// </summary>
    private bool m_nowReactionning;

    // Default setting
    private bool m_defModePlayRandomExpression;
    private bool m_defModePlaySelectedExpression;
    private bool m_defModePlayRandomMotion;
    private bool m_defModePlaySelectedMotion;


    // Use this for initialization
    void Start () {
        m_LookAtCtrl.Init();

        // initialize
        m_osawariCount = 0;
        // The auto-play settings are captured once here so ReactionNormal can restore them after
        // each reaction.
        m_defModePlayRandomExpression = m_expression.playRandomExpression;
        m_defModePlaySelectedExpression = m_expression.playSelectedExpression;
        m_defModePlayRandomMotion = m_motion.playRandomMotion;
        m_defModePlaySelectedMotion = m_motion.playSelectedMotion;

    }
	
	// Update is called once per frame
	void Update ()
    {
        // タッチされた場合
        if (0 < Input.touchCount)
        {
            for(int i = 0; i < Input.touchCount; i++)
            {
                Touch t = Input.GetTouch(i);

                // Only touches whose finger lifts count, so one tap gives one reaction however
                // long it is held.
                if(TouchPhase.Ended == t.phase)
                {
                    Ray ray = Camera.main.ScreenPointToRay(t.position);
                    RaycastHit hit;

                    if(Physics.Raycast(ray, out hit))
                    {
                        GameObject target = hit.collider.gameObject;
                        Debug.Log(target.name);

                        if (target.tag.Equals("DangerousZone"))
                        {
                            Debug.Log("お触りしちゃった！");

                            // With the default limit of 4, counts 0 and 1 give an averse look, 2 a
                            // surprised one and 3 an angry one, and from 4 on ReactionOut runs.
                            if (this.osawariCountUntilOut <= m_osawariCount)//limit touch count
                            {
                                // Reaction Out
                                ReactionOut();
                            }
                            else
                            {
                                // Reation Normal Touch
                                ReactionTouchDangerous();
                            }
                            // The count rises on every dangerous hit, even when the reaction
                            // called above returned early because another one was still playing.
                            m_osawariCount++;
                        }
                        else if (target.tag.Equals("Player1"))
                        {
                            ReactionTouch();
                        }
                    }
                }
            }
        }
    }

    private void StopAutoMotion()
    {
        // Only the selected-motion loop is stopped; a running random-motion loop is left as it is.
        m_motion.StopSelectedMotion();
    }

    private void StopAutoExpression()
    {
        m_expression.playRandomExpression = false;
        m_expression.playSelectedExpression = false;
    }

    public void ReactionTouch()
    {
        if (m_nowReactionning)
        {
            return;
        }

        StopAutoMotion();
        StopAutoExpression();

        this.m_nowReactionning = true;

        this.LookAtMe();
        m_motion.Haita2();
        m_expression.RandomPositive();
        m_voice.PlayTouchVoice();

        // Invoke finds the method by its name, so renaming ReactionNormal would silently break the
        // delayed return.
        Invoke("ReactionNormal", 1.5f); // after 1.5f sec
    }

    public void ReactionTouchDangerous()
    {
        if (m_nowReactionning)
        {
            return;
        }

        StopAutoMotion();
        StopAutoExpression();

        this.m_nowReactionning = true;

        this.LookAtMe();
        m_motion.Surprise();

        // The thresholds count back from the limit: with a limit of 4, count 3 gives anger and
        // count 2 gives surprise.
        if (osawariCountUntilOut - 1 <= m_osawariCount)
        {
            m_expression.Angry();
            m_expression.MouthTalking();
        }
        else if (osawariCountUntilOut - 2 <= m_osawariCount)
        {
            m_expression.Surprise();
            m_expression.MouthTalking();
        }
        else
        {
            m_expression.RandomAversion();
        }

        m_voice.PlayTouchDangerousVoice(this.m_osawariCount);

        Invoke("ReactionNormal", 2.0f); // after 2.0f sec
    }

    public void ReactionOut()
    {
        if (m_nowReactionning)
        {
            return;
        }

        StopAutoMotion();
        StopAutoExpression();

        this.m_nowReactionning = true;

        this.LookAtMe_Eye();
        m_motion.HideBust();
        m_expression.Angry();
        m_expression.MouthTalking();
        m_voice.PlayAngryVoice();

        // AngerMode never calls ReactionNormal, so the busy flag stays set and every later touch
        // reaction is ignored.
        Invoke("AngerMode", 3.5f); // after 3.5f sec
    }

    public void AngerMode()
    {
        StopAutoMotion();
        StopAutoExpression();

        // Turns the player 70 degrees about the y axis and clears the targeting lock-on flags.
        m_player.transform.Rotate(new Vector3(0, 70.0f, 0));
        m_targeting.isLockOn = false;
        m_targeting.isLockOnReverse = false;

        this.LookAtMe_Eye();
        this.LookAtMe_Head();
        m_motion.ArmCross();
        m_expression.Angry();
    }

    public void ReactionNormal()
    {
        this.LookAtMe();

        // Back to default
        m_expression.playRandomExpression = m_defModePlayRandomExpression;
        m_expression.playSelectedExpression = m_defModePlaySelectedExpression;
        m_motion.playRandomMotion = m_defModePlayRandomMotion;
        m_motion.playSelectedMotion = m_defModePlaySelectedMotion;

        // When you turn on playSelectedMotion before Reaction is kicked
        if (m_motion.playSelectedMotion)
        {
            // StopSelectedMotion left the motion's playing flag set, so the loop starts again only
            // through ResumeSelectedMotion.
            m_motion.ResumeSelectedMotion();
        }


        this.m_nowReactionning = false;

        // The head stays on m_objLookAtMe from the LookAtMe call above, while the eyes move to
        // m_objLookAtRandom.
        this.LookAtNatural_Eye();
        m_motion.Idle();
        m_expression.Normal();
    }

    // Reaction 用 視線Method
    // --- Method for control lookat group---
    private void LookAtMe()
    {
        m_LookAtCtrl.LookAtON_Eye();
        m_LookAtCtrl.LookAtEye(m_objLookAtMe.transform);

        m_LookAtCtrl.LookAtON_Head();
        m_LookAtCtrl.LookAtHead(m_objLookAtMe.transform);
    }

    private void LookAtMe_Eye()
    {
        m_LookAtCtrl.LookAtON_Eye();
        m_LookAtCtrl.LookAtEye(m_objLookAtMe.transform);
    }

    private void LookAtMe_Head()
    {
        m_LookAtCtrl.LookAtON_Head();
        m_LookAtCtrl.LookAtHead(m_objLookAtMe.transform);
    }

    private void LookAtNatural_Eye()
    {
        m_LookAtCtrl.LookAtON_Eye();
        m_LookAtCtrl.LookAtEye(m_objLookAtRandom.transform);
    }

    private void LookAtHead()
    {
        m_LookAtCtrl.LookAtON_Head();
        m_LookAtCtrl.LookAtHead(m_objLookAtRandom.transform);
    }

    private void LookAtOFF_Head()
    {
        m_LookAtCtrl.LookAtOFF_Head();
    }

}
