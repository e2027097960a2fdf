using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

using EvroRex;

public class ButtonAction : NetworkBehaviour {

	[SerializeField]
	private Button buttonAttack;
	[SerializeField]
	private Button buttonBigAttack;
	[SerializeField]
	private Button buttonBigAttackFaint;
	[SerializeField]
	private Button buttonGuard;
	[SerializeField]
	private Button buttonDodge;

	private PlayerControlManager m_playerCtrlMgr;

    // Use this for initialization
    void Start () {		
		buttonAttack.onClick.AddListener(Attack);
		buttonBigAttack.onClick.AddListener(BigAttack);
		buttonBigAttackFaint.onClick.AddListener(BigAttackFaint);
		buttonGuard.onClick.AddListener(Guard);
		buttonDodge.onClick.AddListener(Dodge);
    }

	private void Attack() {
		Debug.Log("Attack Button");
		if (GetCtrl() != null) GetCtrl().AttackNormal();
	}

	private void BigAttack() {
		Debug.Log("BigAttack Button");
		if (GetCtrl() != null) GetCtrl().AttackBig();
	}

	private void BigAttackFaint() {
		Debug.Log("BigAttackFaint Button");
		if (GetCtrl() != null) GetCtrl().AttackBigFaint();
	}

	private void Guard() {
		Debug.Log("Guard Button");
		if (GetCtrl() != null) GetCtrl().Guard();
	}

	private void Dodge() {
		Debug.Log("Dodge Button");
		if (GetCtrl() != null) GetCtrl().Dodge();
	}

	/// <summary>
	/// Looks up the local player's PlayerControlManager among objects tagged "Player1" and caches
	/// it. Until a local player has spawned this finds nothing and returns null, the press does
	/// nothing, and the search repeats on the next press.
	/// </summary>
	private PlayerControlManager GetCtrl() {
		if(m_playerCtrlMgr != null) {
			return m_playerCtrlMgr;
		}

        GameObject[] pAll = GameObject.FindGameObjectsWithTag("Player1");

		foreach (var pA in pAll) {
			// Every object tagged "Player1" needs a NetworkIdentity, because the result of
			// GetComponent is used here without a check.
			if(pA.GetComponent<NetworkIdentity>().isLocalPlayer == true) {
				m_playerCtrlMgr = pA.GetComponent<PlayerControlManager>();
			}
		}

		return m_playerCtrlMgr;
	}

	void UNetVersion(){}
	
    /// <summary>
    /// This behaviour syncs no state. Nothing is written, and returning false tells UNET there is
    /// no change to send.
    /// </summary>
    public override bool OnSerialize(NetworkWriter writer, bool forceAll) {
        return false;
    }

    public override void OnDeserialize(NetworkReader reader, bool initialState) {
		
    }
}
