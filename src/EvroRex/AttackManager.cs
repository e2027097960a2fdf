/*
 * Resolves what happens when one player's attack collider touches the opposing player in local
 * play. Init must run first: it caches this object's collider and the owner's EvroRexAction, then
 * finds the opponent by the other player's tag. That tag's name string later filters trigger
 * contacts. While the game is playing, Update enables the collider only during a normal attack or
 * the usable window of a big attack. OnTriggerEnter branches on the attacker's and the target's
 * current action states and applies damage, stun, stamina, knockback and combo changes to both
 * EvroRexAction objects, then spawns a hit effect.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EvroRex
{
    public partial class AttackManager : MonoBehaviour
    {
        /// <summary>
        /// Side this attacker belongs to. Init picks the opponent from it: Player1 targets Player2,
        /// and any other value targets Player1.
        /// </summary>
        [SerializeField]
        GamePlayManager.PlayerMode m_mode;

        [SerializeField]
        private DodgeManager m_dodgeMgr;

        [SerializeField]
        GameObject m_player;
        GameObject m_targetPlayer;

        [SerializeField]
        GameObject m_attackEffect;
        [SerializeField]
        GameObject m_attackMaxEffect;
        [SerializeField]
        GameObject m_attackCounterEffect;
        [SerializeField]
        GameObject m_guardEffect;
        /// <summary>
        /// Holds only the most recently spawned effect; each ShowEffect call overwrites it.
        /// </summary>
        GameObject m_nowEffect;

        EvroRexAction m_selfSumoAct;
        EvroRexAction m_targetSumoAct;
        Collider m_attackCol;
        /// <summary>
        /// Raised while one qualifying trigger is being resolved and lowered when that resolution
        /// finishes.
        /// </summary>
        bool m_nowAttacking;

        /// <summary>
        /// Opponent's tag string, for example "Player2" when m_mode is Player1, compared against
        /// the colliding object's tag.
        /// </summary>
        string m_target;

        /// <summary>
        /// Rigidbody that receives the big-attack launch force. If left unset in the inspector,
        /// GetTargetRigidBody looks it up once and keeps it.
        /// </summary>
        [SerializeField]
        Rigidbody m_rigid;

        // Start is called before the first frame update
        void Start()
        {
            

        }

        // Update is called once per frame
        void Update()
        {
            if (GamePlayManager.NowPlaying == true)
            {
                // The collider is live only during a normal attack or the usable big-attack
                // window, so triggers fire only in those states. Init must already have cached
                // m_attackCol and m_selfSumoAct.
                m_attackCol.enabled = (m_selfSumoAct.IsNormalAttacking() || m_selfSumoAct.IsBigAttackingInAvailable());

                if (m_selfSumoAct != null)
                {
                    // When the owner is in its dodge state and the DodgeManager also reports a
                    // dodge, CleanDodge is called on the owner every such frame.
                    if (m_selfSumoAct.IsDodging() && m_dodgeMgr.NowDodging())
                    {
                        m_selfSumoAct.CleanDodge();
                    }

                }
            }
        }

        /// <summary>
        /// Must run before Update or any trigger. At that time both players must exist in the
        /// scene, tagged Player1 and Player2, and each must carry an EvroRexAction.
        /// </summary>
        public void Init()
        {
            m_attackCol = this.gameObject.GetComponent<Collider>();
            m_selfSumoAct = m_player.GetComponent<EvroRexAction>();
            if (m_mode == GamePlayManager.PlayerMode.Player1)
            {
                m_targetPlayer = GameObject.FindGameObjectWithTag("Player2");
                // Enum ToString yields the member name, so the stored tag is "Player2", matching
                // the tag searched just above.
                m_target = GamePlayManager.PlayerMode.Player2.ToString();
            }
            else
            {
                m_targetPlayer = GameObject.FindGameObjectWithTag("Player1");
                m_target = GamePlayManager.PlayerMode.Player1.ToString();
            }
            m_targetSumoAct = m_targetPlayer.GetComponent<EvroRexAction>();
        }

        public GamePlayManager.PlayerMode GetPlayerMode()
        {
            return m_mode;
        }

        private void OnCollisionEnter(Collision col)
        {

        }

        public void IncreaseCleanDodgeCount()
        {
            m_selfSumoAct.IncreaseCleanDodgeCount();
        }

        /// <summary>
        /// Counts only contacts from an object tagged as the opponent, and only while the owner is
        /// not itself taking a hit.
        /// </summary>
        private void OnTriggerEnter(Collider col)
        {

            // 「タグ: m_target」 かつ 「攻撃中じゃない」
            if (col.gameObject.tag == m_target &&
                m_nowAttacking == false &&
                m_selfSumoAct.IsReceivingAttack() == false )
            {
                m_nowAttacking = true;

                // 通常攻撃モーション中である
                if (m_selfSumoAct.IsNormalAttacking())
                {


                    // [ A ]...相撲チャージ中 / チャージアタック中
                    if (m_targetSumoAct.IsBigAttackingBeforeShoot() ||
                        m_targetSumoAct.IsBigAttackingInAvailable())
                    {
                        // A target that is charging or inside its big attack takes nothing from a
                        // normal hit; only the attacker's combo resets.
                        m_selfSumoAct.ClearComboCount();

                    }
                    // [ B ]...チャージ完了
                    else if (m_targetSumoAct.IsBigAttackingReady())
                    {
                        // A target that is ready to fire gets a rich-text banner for 3 seconds and
                        // deals with no damage; the attacker's combo resets.
                        m_targetSumoAct.ShowAttackInfo("<size=50><color=red>S</color></size><size=40><color=yellow>UPER</color></size> <color=red><size=50>P</size></color><color=yellow><size=40>LAY!</size></color>", 3.0f);
                        m_selfSumoAct.ClearComboCount();
                        
                    }
                    // [ C ]...ガード中
                    else if (m_targetSumoAct.IsGuarding())
                    {
                        // Guarding target absorbs the hit. The attacker pays stamina and takes
                        // stun at half the target's stun power, with the target's combo count
                        // passed along. The attacker is then knocked back and loses its combo.
                        m_targetSumoAct.ReceiveHitOnGuard();
                        m_targetSumoAct.ShowAttackInfo("<size=30>コンボ継続</size>", 0.0f);
                        m_selfSumoAct.DamageStaminaOnGuard();
                        m_selfSumoAct.DamageOfStun(m_targetSumoAct.GetPowerOfStun()*0.5f, m_targetSumoAct.GetComboCount());
                        m_selfSumoAct.KnockBack();
                        m_selfSumoAct.ClearComboCount(); //攻撃側コンボクリア
                        ShowEffectGuard();

                    }
                    // [ D ]...通常攻撃中
                    else if (m_targetSumoAct.IsNormalAttacking())
                    {
                        m_selfSumoAct.PlaySoundAttack();
                        // Trading normal attacks: the target takes damage from the attacker's
                        // charge value and charge power. The target's combo then grows, while the
                        // attacker's is reset.
                        m_targetSumoAct.ReceiveHitNormal(m_selfSumoAct.GetAttackChargeValue(), m_selfSumoAct.GetChargeAttackPower());
                        m_selfSumoAct.ClearComboCount(); //攻撃側コンボクリア
                        m_targetSumoAct.IncrementComboCount();
                        // Stun reads the attacker's combo count after it was cleared just above.
                        m_targetSumoAct.DamageOfStun(m_selfSumoAct.GetPowerOfStun(), m_selfSumoAct.GetComboCount());

                        ShowEffectAttack();
                    }
                    // [ E ]...通常アイドル状態
                    else if (m_targetSumoAct.IsIdling())
                    {
                        // Clean hit on an idle target. The attacker regains stamina and grows its
                        // combo. Stun is then applied using the already-incremented count, and the
                        // target's combo is cleared.
                        m_selfSumoAct.PlaySoundAttack();
                        m_targetSumoAct.ReceiveHitNormal(m_selfSumoAct.GetAttackChargeValue(), m_selfSumoAct.GetChargeAttackPower());
                        m_selfSumoAct.HealingStaminaOnHit();
                        m_selfSumoAct.IncrementComboCount();
                        m_targetSumoAct.DamageOfStun(m_selfSumoAct.GetPowerOfStun(), m_selfSumoAct.GetComboCount());
                        m_targetSumoAct.ClearComboCount(); //被攻撃側コンボクリア
                        ShowEffectAttack();
                    }
                    // [ F ]...それ以外
                    else
                    {
                        // Every remaining target state runs the same calls as the idle case.
                        m_selfSumoAct.PlaySoundAttack();
                        m_targetSumoAct.ReceiveHitNormal(m_selfSumoAct.GetAttackChargeValue(), m_selfSumoAct.GetChargeAttackPower());
                        m_selfSumoAct.HealingStaminaOnHit();
                        m_selfSumoAct.IncrementComboCount();
                        m_targetSumoAct.DamageOfStun(m_selfSumoAct.GetPowerOfStun(), m_selfSumoAct.GetComboCount());
                        m_targetSumoAct.ClearComboCount(); //被攻撃側コンボクリア
                        ShowEffectAttack();
                    }


                }
                // チャージアタック中
                else if (m_selfSumoAct.IsBigAttackingInAvailable())
                {
                    // なにか打つ
                    if (m_targetSumoAct.IsNormalAttacking())
                    {
                        // Both big-attack outcomes run the same calls: ReceiveHitBig with the
                        // owner as source and its base power, the counter effect, combo growth for
                        // the attacker and a combo reset for the target. Only the log label
                        // differs.
                        Debug.Log("[BigHit 1] " + m_selfSumoAct.transform.tag + " to " + col.gameObject.tag);
                        m_selfSumoAct.PlaySoundAttackBig();
                        m_targetSumoAct.ReceiveHitBig(m_player, m_selfSumoAct.GetBaseAttackPower());
                        ShowEffectCounterttack();
                        m_selfSumoAct.IncrementComboCount();
                        m_targetSumoAct.ClearComboCount();
                    }
                    // 打ち負ける
                    else
                    {
                        Debug.Log("[BigHit 2] " + m_selfSumoAct.transform.tag + " to " + col.gameObject.tag);
                        m_selfSumoAct.PlaySoundAttackBig();
                        m_targetSumoAct.ReceiveHitBig(m_player, m_selfSumoAct.GetBaseAttackPower());
                        ShowEffectCounterttack();
                        m_selfSumoAct.IncrementComboCount();
                        m_targetSumoAct.ClearComboCount();
                    }
                }
                // Lowered at the end of every qualifying contact, whichever branch ran.
                m_nowAttacking = false;
            }
        }
        
        /// <summary>
        /// Returns the cached m_rigid if it is already set. Otherwise it tries go, then go's root,
        /// and caches whatever it finds, so after the first success the go argument is ignored.
        /// </summary>
        private Rigidbody GetTargetRigidBody(GameObject go)
        {
            if(m_rigid == null )
            {
                m_rigid = go.GetComponent<Rigidbody>();
            }

            if ( m_rigid == null )
            {
                Debug.Log("go.transform.root => " + go.transform.root);
                m_rigid = go.transform.root.GetComponent<Rigidbody>();
            }

            return m_rigid;
        }

        /// <summary>
        /// Coroutine for the big-hit reaction. It plays the target motion, effect and camera zoom
        /// first. After 0.1 s of real time it launches the target and nearly freezes time for 0.2
        /// s. A camera move follows 0.5 s after normal speed returns.
        /// </summary>
        private IEnumerator BigAttack(GameObject go)
        {
            m_targetSumoAct.ReceiveHipAttackMotion();
            m_targetSumoAct.DoEffectReceiveHitBig();
            m_targetSumoAct.DoCameraZoomReceiveHitBig();

            // スロー処理中にPhysics.AddForceが使えないので delaytime で吹っ飛び処理開始タイミングはずらしておく
            yield return new WaitForSecondsRealtime(0.1f);

            // 暫定的な吹っ飛び処理
            Debug.Log("Rigid:" + GetTargetRigidBody(go).name);
            // VelocityChange ignores mass. The upward speed of 4 and the forward speed equal to
            // base power are in the rigidbody's local axes, so forward means the way it faces.
            GetTargetRigidBody(go).AddRelativeForce(Vector3.up * 4,ForceMode.VelocityChange);
            GetTargetRigidBody(go).AddRelativeForce(Vector3.forward * m_selfSumoAct.GetBaseAttackPower(), ForceMode.VelocityChange);

            ShowEffectBigAttack();

            //「ヒット時 演出」
            Time.timeScale = 0.002f;
            // The real-time wait is needed here: at a timeScale of 0.002, a scaled 0.2 s wait
            // would last 0.2 / 0.002 = 100 s.
            yield return new WaitForSecondsRealtime(0.2f);                
            // timeScale is global and affects every object. If this coroutine is stopped during
            // the 0.2 s wait, the game stays at 0.002.
            Time.timeScale = 1.0f;
            yield return new WaitForSecondsRealtime(0.5f);

            m_targetSumoAct.DoCameraWorkReceiveHitBig();

        }

        private void ShowEffectAttack()
        {
            // The effect is parented to this collider's object, and DestroyEffect is scheduled by
            // name 1 s later.
            m_nowEffect = Instantiate(m_attackEffect, this.gameObject.transform);
            Invoke("DestroyEffect", 1.0f);

        }

        private void ShowEffectAttackMax()
        {

            m_nowEffect = Instantiate(m_attackMaxEffect, this.gameObject.transform);
            Invoke("DestroyEffect", 1.0f);

        }

        private void ShowEffectBigAttack()
        {
            // Big attacks reuse the counter effect and its 1.5 s timer.
            ShowEffectCounterttack();
        }

        private void ShowEffectCounterttack()
        {
            m_nowEffect = Instantiate(m_attackCounterEffect, this.gameObject.transform);
            Invoke("DestroyEffect", 1.5f);
        }

        private void ShowEffectGuard()
        {
            m_nowEffect = Instantiate(m_guardEffect, this.gameObject.transform);
            Invoke("DestroyEffect", 1.5f);
        }

        private void DestroyEffect()
        {
            // Unity objects compare equal to null once destroyed, so this catches both a
            // never-spawned and an already-removed effect.
            if (m_nowEffect == null)
            {
                return;
            }
        }
    }
}
