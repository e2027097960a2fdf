/*
 * Tracks, on the network side, whether this player is still on the dohyo, and reports when it
 * falls into water. Awake finds the sibling SoundEffectManager and the GamePlayManager4Net on the
 * scene object named "GameManager". Start registers a server handler for message 100 and resets
 * the flag. A trigger hit on the Water layer during play plays a splash, sends message 100 from
 * every local client and clears _onDohyo. Other scripts read the flag through OnTheDohyo.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace EvroRex
{
	public class StatusManager4Net : NetworkBehaviour
	{
		//==============================================
		//	定数
		//==============================================
        private const short OutOfFieldMsg = 100;							//着水通知メッセージ番号

		//==============================================
		//	Network変数
		//==============================================
		[SyncVar] [SerializeField] private bool _onDohyo;					//土俵の上にいるかどうか

		//==============================================
		//	変数
		//==============================================
		private SoundEffectManager m_seMgr;									//効果音管理者
		private GamePlayManager4Net m_gameMgr;								//ゲーム管理者

		//==============================================
		//	ビルトインメソッド
		//==============================================
		/// <summary>
		/// 初期化
		/// </summary>
		private void Awake()
		{
			m_seMgr = gameObject.GetComponent<SoundEffectManager>();
			// Requires an object named exactly "GameManager" that carries GamePlayManager4Net.
			m_gameMgr = GameObject.Find("GameManager")
						.GetComponent<GamePlayManager4Net>();
		}

		/// <summary>
		/// 動作開始
		/// </summary>
		private void Start()
		{
			NetworkServer.RegisterHandler(OutOfFieldMsg, OnOutOfFieldMsg);

			Init();
		}

		/// <summary>
		/// 着水通知メッセージ受信
		/// </summary>
		/// <param name="msg">受信メッセージ</param>
		private void OnOutOfFieldMsg(NetworkMessage msg)
		{
			Debug.Log("OnOutOfFieldMsg: " + msg.ReadMessage<NetworkSystem.StringMessage>().value);
		}

		/// <summary>
		/// フレーム更新
		/// </summary>
		private void Update()
		{
		}

		//==============================================
		//	読み取り専用メソッド
		//==============================================
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			Debug.Log("StatusManager Init");
			_onDohyo = true;
		}

		/// <summary>
		/// 初期化(Command専用)
		/// </summary>
		[Command]
		public void CmdInit()
		{
			Debug.Log("StatusManager Init");
			_onDohyo = true;
		}

		/// <summary>
		/// 土俵上にいるか
		/// </summary>
		/// <returns></returns>
		public bool OnTheDohyo()
		{
			return _onDohyo;
		}

		//==============================================
		//	物理演算メソッド(IsTrigger以外はNoneを使う)
		//==============================================
		/// <summary>
		/// 当たり判定(呼び出し側)
		/// </summary>
		/// <param name="col">At the other hand.</param>
		private void OnCollisionEnter(Collision col)
		{
		}
		
		/// <summary>
		/// 当たり判定(呼び出し側)
		/// </summary>
		/// <param name="col">At the other hand.</param>
		private void OnTriggerEnter(Collider col)
		{
			if (col.gameObject.layer == LayerMask.NameToLayer("Water")) {
				Debug.Log(gameObject.name + " 着水！");
				m_seMgr.PlaySplash();
				// Outside play the splash still sounds, but the flag stays true and no message is
				// sent.
				if (m_gameMgr.NowPlaying) {
					// クライアントに土俵外に出たことを通知する
					foreach(var client in NetworkClient.allClients)
					{
						var msgString = new NetworkSystem.StringMessage("着水! => " + client.connection.connectionId);
						client.Send(OutOfFieldMsg, msgString);
					}

					 // Once false, it stays false until Init or CmdInit runs.
					 _onDohyo = false;
				}
			}
		}
		
		/// <summary>
		/// 当たり判定(呼び出し側)
		/// </summary>
		/// <param name="col">At the other hand.</param>
		private void OnCollisionExit(Collision col)
		{
		}
		
		private void OnCollisionStay(Collision col)
		{
		}
	}
}
