/*
 * Turns Space and F key presses, plus calls from UI code, into actions on the EvroRexAction4Net
 * component on the same object. It also tints the player's child renderers whose name contains
 * "Hair" red. AttackNormal and Dodge have no local-player check, so they act on whichever copy
 * they are called on. When the local player starts on a client that is not the server, the tint is
 * applied locally and then asked of the server's copy through a Command. RpcApplyDamage runs on
 * the clients and passes fixed amounts to ReceiveHitNormal.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace EvroRex {
	/// <summary>
	/// Routes local keyboard input and UI calls to EvroRexAction4Net; guarded actions act only for
	/// the local player so remote copies of this object ignore them.
	/// </summary>
	public class PlayerControlManager : NetworkBehaviour {

		GamePlayManager4Net m_gameMgr;
		NetworkAnimator m_anim;
		EvroRexAction4Net m_player_EvroRexAct;

		// Use this for initialization
		void Awake () {
			m_anim = this.gameObject.GetComponent<NetworkAnimator> ();
			m_player_EvroRexAct = this.gameObject.GetComponent<EvroRexAction4Net> ();
		}
		void Start () {
		}

		public void Init() {
		}

		// Update is called once per frame
		void Update () {
			if (!isLocalPlayer) {
				return;
			}
			// The else-if means Space wins when both keys go down in the same frame.
			if (Input.GetKeyDown (KeyCode.Space)) {
				AttackNormal ();
			} else if (Input.GetKeyDown (KeyCode.F)) {
				Dodge ();
			}
		}

		public override void OnStartLocalPlayer () {
			base.OnStartLocalPlayer ();
			// A host skips this block, so only remote clients send the Command to the server.
			if (!isServer) {
				ChangeHairColor ();
				CmdChangeHairColor ();
			}
		}

		[Command]
		void CmdChangeHairColor() {
			ChangeHairColor ();
		}
		void ChangeHairColor() {
			var renderers = this.gameObject.GetComponentsInChildren<Renderer> ();
			foreach (var renderer in renderers) {
				if (renderer.name.Contains("Hair")) {
					// Reading renderer.material gives this renderer its own material instance, so
					// other objects sharing the asset keep their colour.
					renderer.material.color = Color.red;
				}
			}
		}

		public void AttackNormal() {
			m_player_EvroRexAct.HipAttack (0f);
		}
		public void AttackBig() {
			if (!isLocalPlayer) {
				return;
			}
			m_player_EvroRexAct.HipAttackBig ();
		}
		public void AttackBigFaint() {
			if (!isLocalPlayer) {
				return;
			}
			m_player_EvroRexAct.HipAttackBigFaint ();
		}
		public void Guard() {
			if (!isLocalPlayer) {
				return;
			}
			m_player_EvroRexAct.HipGuard ();
		}
		public void Guard_ON() {
			if (!isLocalPlayer) {
				return;
			}
			m_player_EvroRexAct.HipGuardON ();
		}
		public void Guard_OFF() {
			if (!isLocalPlayer) {
				return;
			}
			m_player_EvroRexAct.HipGuardOFF ();
		}

		/// <summary>
		/// Invoked on the server, this runs on every client's copy of this player object.
		/// </summary>
		[ClientRpc]
		public void RpcApplyDamage() {
			// ダメージを受ける
			m_player_EvroRexAct.ReceiveHitNormal (50f, 100f);
		}

		public void Dodge() {
			m_player_EvroRexAct.HipDodgeRight ();
		}
	}
}
