/*
 * Tracks whether a hostile player collider is passing through this object's trigger during local
 * play. Entering such a trigger sets the dodging flag and reports one clean dodge to the linked
 * AttackManager. Leaving it clears the flag, and NowDodging exposes the flag to other code. A
 * collider counts as hostile when its tag contains "Player" and differs from the string form of
 * the AttackManager's current player mode.
 */
using UnityEngine;

namespace EvroRex
{
    public class DodgeManager : MonoBehaviour
    {
        [SerializeField]
        private AttackManager m_attackMgr;

        /// <summary>
        /// Only OnTriggerEnter sets this flag and only OnTriggerExit clears it; the constructor
        /// starts it false.
        /// </summary>
        private bool _dodging;

        public DodgeManager()
        {
            this._dodging = false;
        }

        void Awake()
        {
        }

        void Start()
        {
        }

        void Update()
        {
        }

        //-----------------------------------------------
        // getter.

        public bool NowDodging()
        {
            return this._dodging;
        }

        //-----------------------------------------------
        // コライダ接触時.
        void OnCollisionEnter(Collision col)
        {
        }

        //-----------------------------------------------
        // コライダ侵入時.
        void OnTriggerEnter(Collider col)
        {
            // Because of this guard, a second hostile collider that enters while a dodge is
            // already active neither restarts it nor adds another clean-dodge count.
            if (!this._dodging)
            {
                // Playerの場合.
                if (col.tag.Contains("Player"))
                {
                    // 自分の攻撃は回避しない.
                    if (this.m_attackMgr.GetPlayerMode().ToString() != col.tag)
                    {
                        Debug.Log("dodge start:" + this.m_attackMgr.GetPlayerMode() + " が " + col.tag + " をDodgeで回避開始.");
                        this._dodging = true;

                        // 成功カウント.
                        this.m_attackMgr.IncreaseCleanDodgeCount();
                    }
                }
            }
        }

        //-----------------------------------------------
        // コライダ滞在.
        void OnTriggerStay(Collider col)
        {
            // Playerの場合.
            if (col.tag.Contains("Player"))
            {
                // 自分の攻撃は回避しない.
                if (this.m_attackMgr.GetPlayerMode().ToString() != col.tag)
                {
                }
            }
        }

        //-----------------------------------------------
        // コライダ退出時.
        void OnTriggerExit(Collider col)
        {
            // Playerの場合.
            if (col.tag.Contains("Player"))
            {
                // 自分の攻撃は回避しない.
                if (this.m_attackMgr.GetPlayerMode().ToString() != col.tag)
                {
                    Debug.Log("dodge end:" + this.m_attackMgr.GetPlayerMode() + " の " + col.tag + " のDodge回避が終了.");
                    this._dodging = false;
                }
            }
        }
    }
}
