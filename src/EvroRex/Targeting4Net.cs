/*
 * Networked counterpart of the targeting behaviour, with the lock flags synced from server to
 * clients. Update uses the same priority: the camera lock first, then turning to the target and
 * restoring the rotation. Init sets the flags locally, and CmdInit sets them on the server from
 * the owning client. GetTarget picks the first other object tagged "Player1", since both players
 * share that tag. MoveToFrontOfTarget snaps this object along Z next to the target.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace EvroRex
{
	public partial class Targeting4Net : NetworkBehaviour
	{
		//==============================================
		//	Network変数
		//==============================================
		[SyncVar] public bool isLockOn;										// 正面にいるキャラクターを見続けるかどうか
		/// <summary>
		/// When both locks are set, the restore runs after the turn, so the starting rotation wins.
		/// </summary>
		[SyncVar] public bool isLockRotate;									// 回転してほしくない対応
		[SyncVar] public bool isLockCamera;									// カメラが常に相手を見る
		
		public float maximumRotateSpeed;									// 回転最大速度
		public float minimumTimeToReachTarget;								// 回転スピード
		
		private float _velocity_X;											// 回転量格納変数
		/// <summary>
		/// Velocity state that SmoothDampAngle keeps between frames; Locking and LookAtCamera share
		/// it.
		/// </summary>
		private float _velocity_Y;											// 回転量格納変数
		private Quaternion _defaultRot;										// OBJ初期回転
		private Vector3 _defaultPos;										// OBJ初期ポジ
		private GameObject self;											// 自分のOBJ
		private GameObject target;											// 標的のOBJ
		private void Start ()
		{
			self = gameObject;												// OBJ取得
			_defaultPos = self.transform.localPosition;						// 初期ポジ取得 
			_defaultRot = self.transform.localRotation;						// 初期回転取得
		}

		/// <summary>
		/// 物理演算処理
		/// </summary>
		private void Update()
		{
			if (isLockOn && !isLockCamera) {
				LockOnTarget();	//相手を見続ける
			}

			if (isLockRotate && !isLockCamera) {
				LockRotation();	//回転値をゼロにする
			}

			if (isLockCamera) {
				LookAtCamera(); //プログラム実行中はカメラ見続ける
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Init()
		{
			isLockOn = true;
			isLockRotate = false;
			isLockCamera = false;
		}

		/// <summary>
		/// 初期化(Command専用)
		/// </summary>
		[Command]
		public void CmdInit()
		{
			// As a Command, this runs on the server, so the SyncVar changes are sent to every
			// client.
			isLockOn = true;
			isLockRotate = false;
			isLockCamera = false;
		}

		/// <summary>
		/// 標的とする相手を見続ける
		/// </summary>
		public void LockOnTargetFast()
		{
			Locking(0f);
		}

		/// <summary>
		/// 標的とする相手を見続ける
		/// </summary>
		public void LockOnTarget()
		{
			Locking(minimumTimeToReachTarget);
		}
		
		/// <summary>
		/// カメラを見続ける
		/// </summary>
		public void LookingCamera()
		{
			isLockCamera = true;
		}

		/// <summary>
		/// targetObject Get
		/// </summary>
		/// <returns></returns>
		private GameObject GetTarget()
		{
			//取得済み
			if (target != null) {
				return target;
			}

			GameObject[] objs = GameObject.FindGameObjectsWithTag("Player1");
			foreach (var obj in objs) {
				// Skips this object itself, so the target is the other "Player1" object; with only
				// one present, the result stays null.
				if (obj != gameObject) {
					target = obj;
					break;
				}
			}

			return target;
		}

		/// <summary>
		/// カメラを見つめ続ける
		/// </summary>
		private void LookAtCamera()
		{
			// 標的の位置を見据えてきた角度を計算
			Vector3 targetRotation = Quaternion.LookRotation(Camera.main.transform.position - self.transform.position).eulerAngles;

			// 現在の自分の角度を取得
			var currentRotation = self.transform.rotation.eulerAngles;
			self.transform.rotation = Quaternion.Euler(currentRotation.x, Mathf.SmoothDampAngle(currentRotation.y, targetRotation.y, ref _velocity_Y, 0.1f), currentRotation.z);
		}
		
		/// <summary>
		/// ターゲットを見据え続ける挙動
		/// </summary>
		private void Locking(float speed)
		{
			// Without a target the method returns early and the rotation is left alone.
			if (GetTarget() == null) {
				return;
			}
			
			// 標的の位置を見据えてきた角度を計算
			Vector3 targetRotation = Quaternion.LookRotation(-1 * (GetTarget().transform.position - self.transform.position)).eulerAngles;
			
			// 現在の自分の角度を取得
			var currentRotation = self.transform.rotation.eulerAngles;
			// Negating the offset aims the forward axis away from the target, the same way as in
			// the non-network version.
			self.transform.rotation = Quaternion.Euler(currentRotation.x, Mathf.SmoothDampAngle(currentRotation.y, targetRotation.y, ref _velocity_Y, speed), currentRotation.z);
		}

		/// <summary>
		/// 回転値をゼロにする
		/// </summary>
		private void LockRotation()
		{
			self.transform.localRotation = _defaultRot;
		}
		
		public void MoveToFrontOfTarget()
		{
			if (GetTarget() == null) {
				return;
			}

			// 前後判定
			var sign =  ( self.transform.position.z <= GetTarget().transform.position.z) ? -1 : 1;
			self.transform.position = new Vector3(self.transform.position.x, self.transform.position.y, GetTarget().transform.position.z + 0.5f * sign);
		}
	}
}
