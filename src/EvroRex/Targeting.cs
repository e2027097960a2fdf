/*
 * Turns this object about its Y axis each frame, either relative to an opponent or toward the main
 * camera, as chosen by public flags. In Update, isLockCamera overrides everything else and
 * isLockOn wins over isLockOnReverse. LockRotation runs after the lock-on step, so it overrides
 * that frame's turn. Start stores the self reference and the starting local pose, and every
 * turning method depends on it having run. Only yaw is smoothed; pitch and roll are kept.
 */
using UnityEngine;

namespace EvroRex
{
	public partial class Targeting : MonoBehaviour
	{
		/// <summary>
		/// Decides which tag GetTarget searches: Player1 looks for "Player2", and any other mode
		/// looks for "Player1".
		/// </summary>
		[SerializeField] private GamePlayManager.PlayerMode m_mode;
		public bool isLockOn;												// 正面にいるキャラクターを見続けるかどうか
		public bool isLockOnReverse;										// 正面にいるキャラクターを見続けるかどうか(逆回転向き)
		public bool isLockRotate;											// 回転してほしくない対応
		public bool isLockCamera;											// カメラが常に相手を見る
		public float maximumRotateSpeed;									// 回転最大速度
		/// <summary>
		/// Smoothing time passed to SmoothDampAngle; larger values turn more slowly.
		/// </summary>
		public float minimumTimeToReachTarget;								// 回転スピード

		private float _velocity_X;											// 回転量格納変数
		/// <summary>
		/// Angular velocity that SmoothDampAngle carries between frames. All three turning paths
		/// share it, so switching mode keeps the current spin.
		/// </summary>
		private float _velocity_Y;											// 回転量格納変数
		private Quaternion _defaultRot;										// OBJ初期回転
		private Vector3 _defaultPos;
		private GameObject self;
		private GameObject target;

		private void Awake()
		{
		}
		
		/// <summary>
		/// オブジェクトがアクティブになったときに呼び出されます
		/// Use this for initialization
		/// </summary>
		private void Start()
		{
			self = gameObject;												// OBJ取得
			_defaultPos = self.transform.localPosition;						// 初期ポジ取得 
			_defaultRot = self.transform.localRotation;						// 初期回転取得
		}

		/// <summary>
		/// フレーム更新
		/// </summary>
		private void Update()
		{
			if (isLockOn && !isLockCamera) {
				LockOnTarget();	//相手を見続ける
			} else if (isLockOnReverse && !isLockCamera) {
				LockOnTargetReverse();	//相手を見続ける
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
			isLockOnReverse = false;
		}

		/// <summary>
		/// 標的とする相手を見続ける(速い)
		/// </summary>
		public void LockOnTargetFast()
		{
			// A smoothing time of 0 makes SmoothDampAngle reach the target yaw almost at once.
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
		/// 標的とする相手から目線を反らす
		/// </summary>
		public void LockOnTargetReverse()
		{
			LockingReverse(minimumTimeToReachTarget);
		}
		
		/// <summary>
		/// targetObject Get
		/// </summary>
		/// <returns></returns>
		private GameObject GetTarget()
		{
			//取得済み
			if (target != null) {
				// The target is cached once found. A null result is not cached, so the tag search
				// repeats on each call until a tagged object exists.
				return target;
			}
			
			if (m_mode == GamePlayManager.PlayerMode.Player1) {
				target = GameObject.FindGameObjectWithTag("Player2");
			} else {
				target = GameObject.FindGameObjectWithTag("Player1");
			}
			
			return target;
		}

		
		//=====================================================================
		// 	それぞれの挙動
		//=====================================================================
		/// <summary>
		/// カメラを見続ける
		/// </summary>
		public void LookingCamera()
		{
			// Only sets this flag. The other flags keep their values, but Update ignores them
			// while this one is true.
			isLockCamera = true;
		}

		/// <summary>
		/// すべての挙動OFF
		/// </summary>
		public void AllOff()
		{
			isLockOn = false;
			isLockRotate = false;
			isLockCamera = false;
			isLockOnReverse = false;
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
			// 標的の位置を見据えてきた角度を計算
			Vector3 targetRotation = Quaternion.LookRotation(-1 * (GetTarget().transform.position - self.transform.position)).eulerAngles;
			
			// 現在の自分の角度を取得
			var currentRotation = self.transform.rotation.eulerAngles;
			// The offset is negated, so the yaw aimed for points forward directly away from the
			// target; a target straight ahead along +Z gives 180 degrees.
			self.transform.rotation = Quaternion.Euler(currentRotation.x, Mathf.SmoothDampAngle(currentRotation.y, targetRotation.y, ref _velocity_Y, speed), currentRotation.z);
		}

		/// <summary>
		/// ターゲットから目を反らす挙動
		/// </summary>
		private void LockingReverse(float speed)
		{
			// 標的の位置を見据えてきた角度を計算
			Vector3 targetRotation = Quaternion.LookRotation( (GetTarget().transform.position - self.transform.position)).eulerAngles;
			
			// 現在の自分の角度を取得
			var currentRotation = self.transform.rotation.eulerAngles;
			// Without negation, the forward axis ends up pointing at the target.
			self.transform.rotation = Quaternion.Euler(currentRotation.x, Mathf.SmoothDampAngle(currentRotation.y, targetRotation.y, ref _velocity_Y, speed), currentRotation.z);
		}

		/// <summary>
		/// 回転値をゼロにする
		/// </summary>
		private void LockRotation()
		{
			// Restores the local rotation captured in Start, undoing any yaw applied earlier in
			// the same frame.
			self.transform.localRotation = _defaultRot;
		}
		
		public void MoveToFrontOfTarget()
		{
		}
	}
}
