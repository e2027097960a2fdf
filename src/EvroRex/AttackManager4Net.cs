/*
 * Networked counterpart of hit resolution for a player's attack collider. It stays idle until
 * GamePlayManager4Net reports that play has started. Ready then takes the owner from this object's
 * root and the opponent as a Player1-tagged object with a different name, and caches both
 * EvroRexAction4Net components. From then on, Update gates the collider to normal or big attacks.
 * OnTriggerEnter matches the opponent by name substring and applies guard, normal, counter or big
 * hits with fixed stamina rewards and effects. The serialization overrides write nothing and
 * report no change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;


namespace EvroRex
{
    public partial class AttackManager4Net : NetworkBehaviour
    {

        [SerializeField]
        Text m_text;


        [SerializeField]
        private DodgeManager m_dodgeMgr;

        [SerializeField]
        private GameObject m_attackEffect;
        [SerializeField]
        private GameObject m_attackMaxEffect;
        [SerializeField]
        private GameObject m_attackBigEffect;
        [SerializeField]
        private GameObject m_attackCounterEffect;
        [SerializeField]
        private GameObject m_guardEffect;
        private GameObject m_nowEffect;

        /// <summary>
        /// Both set in Ready from the scene, not from the inspector.
        /// </summary>
        GameObject m_player;
        GameObject m_targetPlayer;


        GamePlayManager4Net m_gameMgr;
        EvroRexAction4Net m_selfSumoAct;
        EvroRexAction4Net m_targetSumoAct;
        Collider m_attackCol;
        /// <summary>
        /// False until Ready has cached the players and the collider; Update reads them only after
        /// this turns true.
        /// </summary>
        bool _ready;

        // Start is called before the first frame update
        void Start()
        {
            // Requires an object named GameManager with a GamePlayManager4Net in the scene when
            // Start runs.
            m_gameMgr = GameObject.Find("GameManager").GetComponent<GamePlayManager4Net>();
            _ready = false;
        }

        // Update is called once per frame
        void Update()
        {

            if (_ready == false &&
                m_gameMgr.NowPlaying == true)
            {
                Ready();
            }
            if (_ready == true)
            {
                m_attackCol.enabled = (m_selfSumoAct.IsNormalAttacking() || m_selfSumoAct.IsBigAttacking());
            }
        }

        public void Ready()
        {
            _ready = true;
            // The owner is the root of this hierarchy, so the attack collider must sit somewhere
            // under the player object.
            m_player = this.gameObject.transform.root.gameObject;
            // Both players carry the Player1 tag here. The opponent is any tagged object named
            // differently from the owner; if several qualify, the last one found wins. At least
            // one must exist, since m_targetPlayer is read below.
            GameObject[] player = GameObject.FindGameObjectsWithTag("Player1");
            foreach (var pl in player)
            {
                if (!pl.name.Equals(m_player.name))
                {
                    m_targetPlayer = pl;
                }
            }
            Debug.Log("Ready! m_player => " + m_player.name);

            m_selfSumoAct = m_player.GetComponent<EvroRexAction4Net>();
            m_targetSumoAct = m_targetPlayer.GetComponent<EvroRexAction4Net>();

            m_attackCol = this.gameObject.GetComponent<Collider>();

            ClearText();

        }

        private void OnCollisionEnter(Collision col)
        {

        }

        /// <param name="msg"></param>
        private void ShowText(string msg)
        {
            Debug.Log(msg);
        }

        private void ClearText()
        {
        }

        private void OnTriggerEnter(Collider col)
        {
            // Contains means any colliding object whose name includes the opponent's name counts
            // as a hit. Nothing runs before Ready has set m_targetPlayer.
            if (m_targetPlayer != null &&
                col.gameObject.name.Contains(m_targetPlayer.name))
            {
                Debug.Log("Hit! " + m_player.name + " => " + m_targetPlayer.name);

                // 通常攻撃モーション中である
                if (m_selfSumoAct.IsNormalAttacking())
                {


                    // [ A ]...相撲チャージ中 / チャージアタック中
                    if (m_targetSumoAct.IsBigAttackingBeforeShoot() ||
                        m_targetSumoAct.IsBigAttacking())
                    {
                        // 何も無し  
                    }
                    // [ B ]...チャージ完了
                    else if (m_targetSumoAct.IsBigAttackingReady())
                    {
                    }
                    // [ C ]...ガード中
                    else if (m_targetSumoAct.IsGuarding())
                    {
                        ShowText("[Guard...]");
                        // A guarded hit only calls the target's guard reaction and knocks the
                        // attacker back; stamina and combo are untouched.
                        m_targetSumoAct.ReceiveHitOnGuard();
                        m_selfSumoAct.KnockBack();
                        ShowEffectGuard();
                    }
                    // [ D ]...それ以外
                    else
                    {
                        ShowText("[Hit!!]");
                        // Any other target state takes normal damage from the attacker's charge
                        // value and power, and the attacker regains 10 stamina.
                        m_targetSumoAct.ReceiveHitNormal(m_selfSumoAct.GetAttackChargeValue(), m_selfSumoAct.GetChargeAttackPower());
                        m_selfSumoAct.HealingStamina(10.0f);

                        ShowEffectAttack();
                    }


                }
                // チャージアタック中
                else if (m_selfSumoAct.IsBigAttacking())
                {
                    // なにか打つ
                    if (m_targetSumoAct.IsNormalAttacking())
                    {
                        ShowText("[Counter Hit!!]");
                        // A big attack that meets a normal attack counts as a counter hit worth 30
                        // stamina. Against anything else it is a plain big hit worth 20.
                        m_targetSumoAct.ReceiveCounterHit(m_selfSumoAct.GetBaseAttackPower());
                        m_selfSumoAct.HealingStamina(30.0f);
                        ShowEffectCounterttack();
                    }
                    // 打ち負ける
                    else
                    {
                        ShowText("[Big Hit!!]");
                        m_targetSumoAct.ReceiveHitBig(m_selfSumoAct.GetBaseAttackPower());
                        m_selfSumoAct.HealingStamina(20.0f);

                        ShowEffectBigAttack();
                    }


                }

            }


        }

        private void ShowEffectAttack()
        {

            // Spawns as a child of this collider's object; DestroyEffect is invoked by name after
            // the delay.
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

            m_nowEffect = Instantiate(m_attackBigEffect, this.gameObject.transform);
            Invoke("DestroyEffect", 1.5f);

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
            if (m_nowEffect == null)
            {
                return;
            }
            // Destroys whatever m_nowEffect holds at call time, after a further 1.5 s. If no newer
            // effect replaced it meanwhile, a normal hit effect lives 1.0 + 1.5 = 2.5 s.
            Destroy(m_nowEffect, 1.5f);
        }


        private void UNetVersion()
        {

        }

        /// <summary>
        /// for serialize function
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="forceAll"></param>
        /// <returns></returns>
        public override bool OnSerialize(NetworkWriter writer, bool forceAll)
        {

            // Returning false tells UNet that this behaviour wrote no state, so nothing is sent
            // for it.
            return false;
        }

        /// <summary>
        /// for deserialize function
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="initialState"></param>
        public override void OnDeserialize(NetworkReader reader, bool initialState)
        {

        }
    }

}
