using UnityEngine;
using UnityEngine.Networking;

namespace EvroRex
{
	/// <summary>
	/// 生成されたプレイヤーに固有のオブジェクト名("Player_"+ネットワークID)を付ける。
	/// Until it is named, GetObjectName returns an empty string.
	/// </summary>
	public class Player_ID : NetworkBehaviour
	{
		[SyncVar]
		private string m_objectName = "";

		public override void PreStartClient()
		{
			m_objectName = "Player_" + GetComponent<NetworkIdentity>().netId;
			gameObject.name = m_objectName;
		}

		public string GetObjectName()
		{
			return m_objectName;
		}
	}
}
