/*
 * Networked form of the dodge flag: the flag is set while another player's collider overlaps this
 * trigger, and cleared when that collider leaves. The flag is a UNET SyncVar written through the
 * Network_dodging property, which marks dirty bit 1. OnSerialize and OnDeserialize carry that bit
 * and one bool between peers. Hostility is judged by the collider name containing "Player_" and by
 * its GameObject not being this object's root, and no dodge count is kept.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.Runtime.InteropServices;

namespace EvroRex
{
    public class DodgeManager4Net : NetworkBehaviour
    {
        [SerializeField]
        private AttackManager4Net m_attackMgr;

        [SerializeField]
        private Text m_text;

        [SyncVar]
        private bool _dodging;

        public DodgeManager4Net()
        {
            // 初期化.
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
        }

        //-----------------------------------------------
        // コライダ滞在.
        void OnTriggerStay(Collider col)
        {
            // This runs on every physics step during overlap, so the flag is re-asserted
            // continuously. Assigning through Network_dodging rather than the field is what marks
            // the value dirty for sending.
            if (col.name.Contains("Player_"))
            {
                // 自分の攻撃は回避しない.
                if (!col.gameObject.Equals(this.transform.root.gameObject))
                {
                    Debug.Log("dodge1:" + col.tag);

                    Network_dodging = true;
                }
            }
        }

        //-----------------------------------------------
        // コライダ退出時.
        void OnTriggerExit(Collider col)
        {
            if (col.name.Contains("Player_"))
            {
                // 自分の攻撃は回避しない.
                if (!col.gameObject.Equals(this.transform.root.gameObject))
                {
                    Debug.Log("dodge2:" + col.tag);

                    Network_dodging = false;
                }
            }
        }

        //-----------------------------------------------
        private void ClearText()
        {
        }

        //=========================================================
        // 「UNETweaver」によって、初期処理が行われる様にする回避策.
        private void UNetVersion()
        {
        }

        public bool Network_dodging
        {
            get
            {
                return this._dodging;
            }
            [param: In]
            set
            {
                base.SetSyncVar<bool>(value, ref this._dodging, 1);
            }
        }

        /// <summary>
        /// A full send writes the bool alone. Otherwise it writes the dirty mask, then the bool
        /// only if bit 1 is set, and returns true only when the bool was written. OnDeserialize
        /// reads in this same order, so the two must change together.
        /// </summary>
        public override bool OnSerialize(NetworkWriter writer, bool forceAll)
        {
            if (forceAll)
            {
                writer.Write(this._dodging);
                return true;
            }
            bool result = false;
            if ((base.syncVarDirtyBits & 1) != 0)
            {
                if (!result)
                {
                    writer.WritePackedUInt32(base.syncVarDirtyBits);
                    result = true;
                }
                writer.Write(this._dodging);
            }
            if (!result)
            {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
            }
            return result;
        }

        public override void OnDeserialize(NetworkReader reader, bool initialState)
        {
            if (initialState)
            {
                this._dodging = reader.ReadBoolean();
                return;
            }
            // The mask is read even when nothing changed, because OnSerialize writes the mask in
            // that case too.
            int dirty = (int)reader.ReadPackedUInt32();
            if ((dirty & 1) != 0)
            {
                this._dodging = reader.ReadBoolean();
            }
        }
    }
}
