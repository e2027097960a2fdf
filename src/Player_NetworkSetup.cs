/*
 * Turns on automatic sending of the NetworkAnimator parameter at index 0, both before the client
 * starts and when the local player starts. OnSerialize writes nothing and returns false.
 */
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Networkプレイヤー初期設定
/// </summary>
public class Player_NetworkSetup : NetworkBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public override void OnStartLocalPlayer()
	{
		base.OnStartLocalPlayer();
		GetComponent<NetworkAnimator>().SetParameterAutoSend(0, true);
	}

	public override void PreStartClient()
	{
		GetComponent<NetworkAnimator>().SetParameterAutoSend(0, true);
	}

	void UNetVersion()
	{

	}

	public override bool OnSerialize(NetworkWriter writer, bool forceAll)
	{
		return false;
	}
	
	public override void OnDeserialize(NetworkReader reader, bool initialState)
	{
	}
}
