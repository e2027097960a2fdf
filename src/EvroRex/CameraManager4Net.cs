/*
 * Decides which scene camera is enabled in a networked match and keeps the chosen index in a
 * synced variable. Start reads the match-wide index and calls Init. Init turns every camera off,
 * then enables the indexed camera on the server and camera 1 on clients. SwitchCamera steps the
 * index and wraps it. The finish camera replaces all the others and zooms on the player locally or
 * on the target through a client RPC. The sync variable and both RPCs are serialized and
 * dispatched by hand, so the writer and the reader must stay in step.
 */
using System.Runtime.InteropServices;
using UnityEngine;

//============================================
// UNET Version
//============================================
using UnityEngine.Networking;

namespace EvroRex {
    public class CameraManager4Net : NetworkBehaviour {

		[SerializeField]
		private Camera[] m_cameras;
		[SerializeField]
		private Camera m_finishCamera;

		private FinishCamera4Net m_finishCam;

		/// <summary>
		/// This field is written only through Networkm_activeCameraIdx, so that dirty bit 1 is set
		/// and the value reaches clients.
		/// </summary>
		[SyncVar]
		private int m_activeCameraIdx;

		/// <summary>
		/// The static constructor sets these RPC ids once, and the Call and Invoke methods must use
		/// the same id.
		/// </summary>
		private static int kRpcRpcInit;
		private static int kRpcRpcGameFinishCamera_Target;

        // Use this for initialization
        void Start () {
			m_finishCam = m_finishCamera.GetComponent<FinishCamera4Net>();
			// Writing through the property marks the index dirty for sync. Init shows the camera
			// at this index on the server; clients show camera 1.
			Networkm_activeCameraIdx = GamePlayManager4Net.NowCameraIndex;
			Init();
		}

        public void Init() {
            AllDisable();

            if(isServer == true) {
			    m_cameras[m_activeCameraIdx].enabled = true;
            }
            else {
			    // Clients ignore the synced index here, so m_cameras needs at least two entries.
			    m_cameras[1].enabled = true;
            }
		}

        [ClientRpc]
        public void RpcInit() {
            Init();
        }

        // Update is called once per frame
        void Update () {
			
		}

		public void SwitchCamera() {
			AllDisable();

			// The index wraps: with 3 cameras, index 2 becomes 3, fails the length check and
			// resets to 0.
			Networkm_activeCameraIdx = m_activeCameraIdx + 1;
			if(m_cameras.Length <= m_activeCameraIdx) {
				Networkm_activeCameraIdx = 0;
			}

            // Kept in the match's own static so that Start on a later instance resumes from the
            // same camera.
            GamePlayManager4Net.NowCameraIndex = m_activeCameraIdx;

			m_cameras[m_activeCameraIdx].enabled = true;
		}

		/// <summary>
		/// This runs only on the instance that calls it, because unlike the target zoom it is not
		/// an RPC.
		/// </summary>
		public void GameFinishCamera_Player() {
			AllDisable();

			m_finishCamera.enabled = true;
			m_finishCam.ZoomPlayer();
		}

        [ClientRpc]
		public void RpcGameFinishCamera_Target() {
			AllDisable();

			m_finishCamera.enabled = true;
			m_finishCam.ZoomTarget();
		}

		public Camera GetActiveCamera() {
			return m_cameras[m_activeCameraIdx];
		}

		private void AllDisable() {
			m_finishCamera.enabled = false;
			for(int i = 0; i < m_cameras.Length; i ++) {
				m_cameras[i].enabled = false;
			}
		}

        //============================================
        // UNET Version
        //============================================
        void UNetVersion(){}
		
        /// <summary>
        /// With forceAll, the index is written alone with no mask. Otherwise the dirty mask is
        /// written, followed by the index only when bit 1 is set, and the method returns true only
        /// in that case.
        /// </summary>
        public override bool OnSerialize(NetworkWriter writer, bool forceAll) {
            if(forceAll == true) {
                writer.WritePackedUInt32((uint)m_activeCameraIdx);
                return true;
            }
            bool wrote = false;
            if((base.syncVarDirtyBits & 1u) != 0) {
                if(wrote == false) {
                    writer.WritePackedUInt32(base.syncVarDirtyBits);
                    wrote = true;
                }
                writer.WritePackedUInt32((uint)m_activeCameraIdx);
            }
            if(wrote == false) {
                writer.WritePackedUInt32(base.syncVarDirtyBits);
            }
            return wrote;
        }

        /// <summary>
        /// This reads in the same order that OnSerialize writes: the bare index for an initial
        /// state, or else a mask followed by the index when bit 1 is set.
        /// </summary>
        public override void OnDeserialize(NetworkReader reader, bool initialState) {
            if(initialState == true) {
                m_activeCameraIdx = (int)reader.ReadPackedUInt32();
                return;
            }
            int dirty = (int)reader.ReadPackedUInt32();
            if((dirty & 1) != 0) {
                m_activeCameraIdx = (int)reader.ReadPackedUInt32();
            }
        }

        //============================================
        // UNET Version
        //============================================
        protected static void InvokeRpcRpcInit(NetworkBehaviour obj, NetworkReader reader){
            // The RPC handlers run only on an active client; otherwise they log an error and skip
            // the call.
            if (!NetworkClient.active) {
                Debug.LogError("RPC RpcInit called on server.");
                return;
            }
            ((CameraManager4Net)obj).RpcInit();
        }
        protected static void InvokeRpcRpcGameFinishCamera_Target(NetworkBehaviour obj, NetworkReader reader){
            if (!NetworkClient.active) {
                Debug.LogError("RPC RpcGameFinishCamera_Target called on server.");
                return;
            }
            ((CameraManager4Net)obj).RpcGameFinishCamera_Target();
        }

        public void CallRpcInit(){
            if (!NetworkServer.active) {
                Debug.LogError("RPC Function RpcInit called on client.");
                return;
            }
            // The message holds two short values, the RPC id and this object's netId, and is sent
            // on channel 0. The Invoke handlers receive it by that id.
            NetworkWriter networkWriter = new NetworkWriter();
            networkWriter.Write((short)0);
            networkWriter.Write((short)2);
            networkWriter.WritePackedUInt32((uint)CameraManager4Net.kRpcRpcInit);
            networkWriter.Write(GetComponent<NetworkIdentity>().netId);
            SendRPCInternal(networkWriter, 0, "RpcInit");
        }
        public void CallRpcGameFinishCamera_Target(){
            if (!NetworkServer.active) {
               Debug.LogError("RPC Function RpcGameFinishCamera_Target called on client.");
                return;
            }
            NetworkWriter networkWriter = new NetworkWriter();
            networkWriter.Write((short)0);
            networkWriter.Write((short)2);
            networkWriter.WritePackedUInt32((uint)CameraManager4Net.kRpcRpcGameFinishCamera_Target);
            networkWriter.Write(GetComponent<NetworkIdentity>().netId);
            SendRPCInternal(networkWriter, 0, "RpcGameFinishCamera_Target");
        }
        /// <summary>
        /// This runs once before the type is first used. It registers both handlers under their ids
        /// and registers the behaviour with NetworkCRC.
        /// </summary>
        static CameraManager4Net(){
            CameraManager4Net.kRpcRpcInit = -2084122825;
            NetworkBehaviour.RegisterRpcDelegate(typeof(CameraManager4Net), CameraManager4Net.kRpcRpcInit, new NetworkBehaviour.CmdDelegate(InvokeRpcRpcInit));
            CameraManager4Net.kRpcRpcGameFinishCamera_Target = 558620511;
            NetworkBehaviour.RegisterRpcDelegate(typeof(CameraManager4Net), CameraManager4Net.kRpcRpcGameFinishCamera_Target, new NetworkBehaviour.CmdDelegate(InvokeRpcRpcGameFinishCamera_Target));
            NetworkCRC.RegisterBehaviour("CameraManager4Net", 0);
        }

        public int Networkm_activeCameraIdx{
            get {
                return m_activeCameraIdx;
            }
            [param: In]
            set {
                // SetSyncVar stores the value and marks dirty bit 1, which is the bit that
                // OnSerialize checks.
                base.SetSyncVar<int>(value, ref m_activeCameraIdx, 1u);
            }
        }
    }
}
