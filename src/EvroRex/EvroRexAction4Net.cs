/*
 * Drives one networked fighter in the hip-bump match: input calls become Animator triggers,
 * stamina costs and physics pushes, and received hits become knock-back and time effects. Awake
 * caches the Animator hashes and companions, and Start binds the 1P or 2P gauges depending on
 * isLocalPlayer. Init needs both to have run, because it uses m_staminaMgr and starts the guard
 * drain. Input is accepted only while the idle state plays and GamePlayManager4Net reports
 * NowPlaying, and short flags cleared by Invoke block repeated presses. The Is...ing checks read
 * the base layer's current state and normalized time so other code can tell attack and guard
 * windows.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace EvroRex
{
	/// <summary>
	/// EvroRexActionのネットワーク版. It sits on the player's root. The local player and the other
	/// peer's copy both answer AttackManager4Net, so every companion is fetched in Awake and Start,
	/// not only in Init, which only the local player gets.
	/// </summary>
	public class EvroRexAction4Net : NetworkBehaviour
	{
		/// <summary>
		/// Companions on the player root, the LookAtController from a child (it may be absent,
		/// hence the null checks), and the scene's GamePlayManager4Net.
		/// </summary>
		private SoundEffectManager m_seMgr;
		private StatusManager4Net m_stat;
		private Animator m_anim;
		private Rigidbody m_rigid;
		private Targeting4Net m_targeting;
		private LookAtController m_lookAtCtrl;
		private GamePlayManager4Net m_gameMgr;
		/// <summary>
		/// The two gauges are scene sliders bound in Start, not components of the player.
		/// </summary>
		private AttackChargeManager m_attackChargeMgr;
		private StaminaManager m_staminaMgr;

		/// <summary>
		/// Returned as is by GetBaseAttackPower, while the charged power is computed separately.
		/// </summary>
		[SerializeField] float m_baseAttackPower = 300f;
		/// <summary>
		/// Stamina given back by a successful guard in ReceiveHitOnGuard.
		/// </summary>
		[SerializeField] float m_healingStaminaOnGuard = 30f;
		/// <summary>
		/// Handed to the stamina manager's auto healing in StartControl.
		/// </summary>
		[SerializeField] float m_autoHealingStamina = 0.5f;

		// Animator側で設定している"Base Layer"を示す
		private int m_baseLayerIndex = 1;

		// Animator側で設定しているステート名
		private int _stateIdle;
		private int _stateAttack;
		private int _stateAttackBigReady;
		private int _stateAttackBigStay;
		private int _stateAttackBig;
		private int _stateGuard;

		// Animator側で設定しているトリガー名
		private int _stateTrigAttack;
		private int _stateTrigAttackBig;
		private int _stateTrigAttackBigFaint;
		private int _stateTrigDodgeRight;
		private int _stateTrigHit;
		private int _stateTrigKnockBack;
		private int _stateTrigGuard;
		private int _stateTrigStartPose;
		private int _stateTrigNormal;
		private int _stateTrigWin;
		private int _stateTrigLoose;
		private int _stateBoolGuard;
		private int _stateFloatPosY;

		/// <summary>
		/// Set while a normal attack's input is handled; InputHandlingOFF clears it together with
		/// the big-attack flag.
		/// </summary>
		private bool HandlingInput_Attack = false;
		private bool HandlingInput_AttackBig = false;
		/// <summary>
		/// Lockout for ReceiveHitOnGuard, cleared by GuardSuccessingOFF 0.5 s later.
		/// </summary>
		private bool m_nowGuardSuccessing = false;

		/// <summary>
		/// State hashes carry the "Base Layer." prefix because they are compared with fullPathHash;
		/// trigger and parameter hashes use bare parameter names.
		/// </summary>
		void Awake()
		{
			// ステートからハッシュ値にデータを変更
			_stateIdle = Animator.StringToHash("Base Layer.EvroRex_Idle");
			_stateAttack = Animator.StringToHash("Base Layer.HipAttack");
			_stateAttackBigReady = Animator.StringToHash("Base Layer.HipAttackBig_Ready");
			_stateAttackBigStay = Animator.StringToHash("Base Layer.HipAttackBig_Stay");
			_stateAttackBig = Animator.StringToHash("Base Layer.HipAttackBig_Go");
			_stateGuard = Animator.StringToHash("Base Layer.EvroRex_Guard");

			// ステートをトリガーに使われる変数名に変更
			_stateTrigAttack = Animator.StringToHash("TriggerAttack");
			_stateTrigAttackBig = Animator.StringToHash("TriggerAttackBig");
			_stateTrigAttackBigFaint = Animator.StringToHash("TriggerAttackBigFaint");
			_stateTrigDodgeRight = Animator.StringToHash("TriggerDodgeRight");
			_stateTrigHit = Animator.StringToHash("TriggerHit");
			_stateTrigKnockBack = Animator.StringToHash("TriggerKnockBack");
			_stateTrigGuard = Animator.StringToHash("TriggerGuard");
			_stateTrigStartPose = Animator.StringToHash("TriggerStart");
			_stateTrigNormal = Animator.StringToHash("TriggerPose1");
			_stateTrigWin = Animator.StringToHash("TriggerWin");
			_stateTrigLoose = Animator.StringToHash("TriggerLoose");
			_stateBoolGuard = Animator.StringToHash("Guard");
			_stateFloatPosY = Animator.StringToHash("PosY");

			m_anim = GetComponent<Animator>();
			m_rigid = GetComponent<Rigidbody>();
			m_seMgr = GetComponent<SoundEffectManager>();
			m_stat = GetComponent<StatusManager4Net>();
			m_targeting = GetComponent<Targeting4Net>();
			m_lookAtCtrl = GetComponentInChildren<LookAtController>();
			// A scene object named GameManager must exist, or this line throws.
			m_gameMgr = GameObject.Find("GameManager").GetComponent<GamePlayManager4Net>();
		}

		void Start()
		{
			// 自分のプレイヤーは1P、相手は2Pのゲージを使う
			string side = isLocalPlayer ? "1P" : "2P";
			// On the local player side is "1P", so it binds StaminaSlider1P and
			// AttackChargeSlider1P; the other peer's copy binds the 2P sliders.
			m_staminaMgr = GameObject.Find("StaminaSlider" + side).GetComponent<StaminaManager>();
			m_attackChargeMgr = GameObject.Find("AttackChargeSlider" + side).GetComponent<AttackChargeManager>();
		}

		public void Init()
		{
			// Triggers stay set until a transition uses them, so stale ones from an earlier round
			// are cleared first.
			ResetAllTrigger();
			m_anim.SetFloat(_stateFloatPosY, 0f);
			m_stat.Init();
			m_staminaMgr.Init();
			// One guard drain per player, also after a restart.
			StopCoroutine("ConsumeStaminaForGuard");
			// StopCoroutine with a string stops only coroutines started with that same string,
			// which is why the drain is started by name.
			StartCoroutine("ConsumeStaminaForGuard");
		}

		public void StartControl()
		{
			// Auto healing starts only here, so stamina does not refill between Init and the start
			// of control.
			m_staminaMgr.SetAutoHealingValue(m_autoHealingStamina);
			m_staminaMgr.StartAutoHealing();
		}

		public bool IsPlayerAlive()
		{
			return m_stat.OnTheDohyo();
		}

		// 視線は既定の標的、体は相手に向ける
		[Command]
		public void CmdLookDefault()
		{
			// As a Command, this body runs on the server for this client's player object.
			if (m_lookAtCtrl != null)
				m_lookAtCtrl.SetLookAt();
			m_targeting.Init();
		}

		// カメラを見る(視線は1秒後)
		[Command]
		public void CmdLookCamera()
		{
			// The body turns at once, and the eyes follow after the coroutine's one-second wait.
			StartCoroutine(LookCameraAction());
		}
		IEnumerator LookCameraAction()
		{
			m_targeting.LookingCamera();
			yield return new WaitForSeconds(1);
			if (m_lookAtCtrl != null)
				m_lookAtCtrl.NetworkisLookAtMe = true;
		}

		private bool CanInput()
		{
			// Both must hold: the idle state past its first 2%, and the match running; during any
			// attack, guard or hit state, input is ignored.
			return IsIdling() && m_gameMgr.NowPlaying;
		}

		public void HealingStamina(float val)
		{
			m_staminaMgr.IncreaseStamina(val);
		}

		public float GetBaseAttackPower()
		{
			return m_baseAttackPower;
		}
		public float GetChargeAttackPower()
		{
			float val = m_attackChargeMgr.GetChargeValue();
			// Charge values of 70 or less count as 10.
			val = (val <= 70) ? 10 : val;
			// Example: a charge of 50 becomes 10, giving 300 × 0.1 + 50 = 80; a charge of 71 gives
			// 263; a charge of 100 gives 350.
			return (300f * (val / 100)) + 50;
		}
		public float GetAttackChargeValue()
		{
			// Returns the raw charge, without the floor that GetChargeAttackPower applies.
			return m_attackChargeMgr.GetChargeValue();
		}

		public void HipAttack(float impact = 0)
		{
			// A press while an attack is being handled is refused.
			if (!CanInput() || HandlingInput_Attack)
				return;
			// The flag is set before the effects and cleared 0.75 s later by InputHandlingOFF.
			HandlingInput_Attack = true;
			m_seMgr.PlayAttackSwing();
			KnockForward();
			m_anim.SetTrigger(_stateTrigAttack);
			// Turns toward the target at once so the swing lands facing the opponent.
			m_targeting.LockOnTargetFast();
			Invoke("InputHandlingOFF", 0.75f);
		}
		public void HipAttackBig()
		{
			if (!CanInput() || HandlingInput_AttackBig)
				return;
			// Stamina is only checked here and is taken later; when it is short, the error sound
			// plays and no trigger is set.
			if (!CanHipAttackBig())
			{
				m_seMgr.PlayError();
				return;
			}
			m_anim.SetTrigger(_stateTrigAttackBig);
			m_targeting.LockOnTargetFast();
			// The stamina is paid 0.7 seconds in.
			Invoke("UseStaminaBigAttack", 0.7f);
			// Timeline: the cut scene at 0.25 s, its sound at 0.65 s, slow motion from 0.45 s,
			// stamina at 0.7 s and flags cleared at 1.2 s; Invoke delays count scaled time, so
			// they stretch during the slow motion.
			Invoke("CutSceneBigAttack", 0.25f);

			HandlingInput_AttackBig = true;
			Invoke("InputHandlingOFF", 1.2f);
		}
		public void HipAttackBigFaint()
		{
			// Unlike HipAttackBig, there is no stamina check or lockout flag, yet stamina is still
			// taken at 0.7 s.
			if (!CanInput())
				return;

			Invoke("UseStaminaBigAttack", 0.7f);
			m_anim.SetTrigger(_stateTrigAttackBigFaint);
			m_targeting.LockOnTargetFast();
		}
		private void UseStaminaBigAttack()
		{
			// Takes the same 100 that CanHipAttackBig required.
			m_staminaMgr.DecreaseStamina(NecessaryStaminaForHipAttackBig());
		}
		private void CutSceneBigAttack()
		{
			Invoke("PlayBigAttackSound", 0.4f);
			// 0.2 is the real-time length of the slow motion and 0.3 is the time scale.
			StartCoroutine(SlowMotion(0.2f, 0.3f));
		}
		private void PlayBigAttackSound()
		{
			m_seMgr.PlayAttackBigReady();
		}
		IEnumerator SlowMotion(float interval, float timeScale)
		{
			yield return new WaitForSeconds(0.2f);
			Time.timeScale = timeScale;
			// A realtime wait, because a scaled wait would itself be slowed by the reduced
			// timeScale.
			yield return new WaitForSecondsRealtime(interval);
			Time.timeScale = 1f;
		}

		// InputHandlingOFF clears the attack and big attack flags together.
		private void InputHandlingOFF()
		{
			HandlingInput_Attack = false;
			HandlingInput_AttackBig = false;
		}

		/// <summary>
		/// Fixed costs, 100 for a big attack and 2 for a guard, are used both for the CanUseIt
		/// checks and for the deductions.
		/// </summary>
		private float NecessaryStaminaForHipAttackBig()
		{
			return 100;
		}
		private float NecessaryStaminaForGuard() { return 2; }

		private bool CanHipAttackBig()
		{
			return m_staminaMgr.CanUseIt(NecessaryStaminaForHipAttackBig());
		}
		private bool CanGuard()
		{
			return m_staminaMgr.CanUseIt(NecessaryStaminaForGuard());
		}

		public void HipDodgeRight()
		{
			if (!CanInput())
				return;
			// A dodge costs no stamina.
			m_anim.SetTrigger(_stateTrigDodgeRight);
		}
		public void HipGuard()
		{
			if (!CanInput())
				return;
			if (!CanGuard())
			{
				m_seMgr.PlayError();
				return;
			}
			m_anim.SetTrigger(_stateTrigGuard);
			// A tapped guard pays 2 once; the held guard, which pays per tick, is the Guard bool
			// set by HipGuardON.
			m_staminaMgr.DecreaseStamina(NecessaryStaminaForGuard());
		}
		public void HipGuardON()
		{
			// CanInput is not checked, so the guard can be raised in any state as long as stamina
			// covers 2.
			if (!CanGuard())
			{
				m_seMgr.PlayError();
				return;
			}
			// The Guard bool stays true until HipGuardOFF; meanwhile ConsumeStaminaForGuard takes
			// 2 every 0.25 s, that is 8 per second.
			m_anim.SetBool(_stateBoolGuard, true);
			m_anim.SetTrigger(_stateTrigGuard);
		}
		IEnumerator ConsumeStaminaForGuard()
		{
			// Every 0.25 seconds: drop the guard when stamina is short, else take 2 while it is held.
			while (true)
			{
				// When stamina is below 2, the bool is cleared first, so the GetBool check just
				// after takes nothing on that tick.
				if (!CanGuard())
					HipGuardOFF();
				if (m_anim.GetBool(_stateBoolGuard))
				{
					m_staminaMgr.DecreaseStamina(NecessaryStaminaForGuard());
				}
				yield return new WaitForSeconds(0.25f);
			}
		}
		public void HipGuardOFF()
		{
			// The pending guard trigger is reset as well, so a queued TriggerGuard cannot re-enter
			// the guard state after release.
			m_anim.ResetTrigger(_stateTrigGuard);
			m_anim.SetBool(_stateBoolGuard, false);
		}

		public void NormalPose1()
		{
			m_anim.SetTrigger(_stateTrigNormal);
		}
		public void LaunchFightingPose()
		{
			m_anim.SetTrigger(_stateTrigStartPose);
		}
		public void WinPose1()
		{
			m_anim.SetTrigger(_stateTrigWin);
		}
		public void LooseMotion()
		{
			if (m_lookAtCtrl != null)
				m_lookAtCtrl.NetworkisLookAtMe = false;

			m_targeting.isLockOn = false;
			m_anim.SetTrigger(_stateTrigLoose);
		}

		private void ResetAllTrigger()
		{
			m_anim.ResetTrigger(_stateTrigNormal);
			m_anim.ResetTrigger(_stateTrigWin);
			m_anim.ResetTrigger(_stateTrigLoose);
			m_anim.ResetTrigger(_stateTrigAttack);
			m_anim.ResetTrigger(_stateTrigHit);
			m_anim.ResetTrigger(_stateTrigDodgeRight);
			m_anim.ResetTrigger(_stateTrigGuard);
			m_anim.ResetTrigger(_stateTrigAttackBig);
			m_anim.ResetTrigger(_stateTrigAttackBigFaint);
		}

		public void ReceiveHitOnGuard()
		{
			// Repeated guard hits within 0.5 seconds count once.
			if (m_nowGuardSuccessing) return;
			m_nowGuardSuccessing = true;
			// A guarded hit still recoils the body and returns m_healingStaminaOnGuard, 30 by
			// default.
			KnockForward();
			m_seMgr.PlayGuard();
			m_staminaMgr.IncreaseStamina(m_healingStaminaOnGuard);
			Invoke("GuardSuccessingOFF", 0.5f);
		}
		private void GuardSuccessingOFF()
		{
			m_nowGuardSuccessing = false;
		}

		public void ReceiveHitNormal(float chargeVal, float impact)
		{
			// Any normal, big or counter hit empties this player's attack charge.
			m_attackChargeMgr.ChargeReset();
			m_anim.SetTrigger(_stateTrigHit);
			var dir = Vector3.forward;
			// ForceMode.Force scales with mass and the physics step: 40 up, and twice the impact
			// along the local forward axis, so an impact of 50 pushes with 100.
			m_rigid.AddRelativeForce(Vector3.up * 40f, ForceMode.Force);
			m_rigid.AddRelativeForce(dir.normalized * impact * 2, ForceMode.Force);
		}

		public void ReceiveHitBig(float impact)
		{
			Debug.Log("ReceiveHitBig(" + impact + ")");
			m_attackChargeMgr.ChargeReset();
			// Big and counter hits share the same launch routine; only the counter plays its own
			// sound.
			StartCoroutine(ReceiveHipAttackWithMotionAndTimeScale(impact, 0.2f, 0.02f));
		}

		public void ReceiveCounterHit(float impact)
		{
			m_attackChargeMgr.ChargeReset();
			m_seMgr.PlayAttackCounter();
			StartCoroutine(ReceiveHipAttackWithMotionAndTimeScale(impact, 0.2f, 0.02f));
		}

		IEnumerator ReceiveHipAttackWithMotionAndTimeScale(float impact, float interval, float timeScale)
		{
			yield return new WaitForSeconds(0.2f);
			var dir = Vector3.forward;
			// Hit-stop: the animator is frozen for 0.2 seconds while the launch forces are applied.
			m_anim.speed = 0;
			// VelocityChange ignores mass: the body gains 4 up and 1.3 × impact along its local
			// forward at once (impact 10 gives 13), plus a fixed spin.
			m_rigid.AddRelativeForce(Vector3.up * 4f, ForceMode.VelocityChange);
			m_rigid.AddRelativeForce(dir.normalized * impact * 1.3f, ForceMode.VelocityChange);
			m_rigid.angularVelocity = new Vector3(100, 100, 10);
			yield return new WaitForSeconds(0.2f);
			m_anim.speed = 1;
			// After the 0.2 s freeze, time runs at 0.02 for 0.2 real seconds, then returns to 1.
			Time.timeScale = timeScale;
			yield return new WaitForSecondsRealtime(interval);
			Time.timeScale = 1f;
		}

		public void KnockBack()
		{
			m_anim.SetTrigger(_stateTrigKnockBack);
			var dir = Vector3.forward;
			// KnockBack pushes along world Vector3.forward with AddForce, not along the local axis
			// that the hit methods use.
			m_rigid.AddForce(dir.normalized * 70f, ForceMode.Force);
		}

		private void KnockForward()
		{
			var dir = transform.forward * -1;
			// Recoil is an impulse of 100 opposite the facing direction, used by the normal attack
			// and by a guarded hit.
			m_rigid.AddForce(dir.normalized * 100f, ForceMode.Impulse);
		}

		private bool IsIdling()
		{
			// normalizedTime keeps growing past 1 while a state loops, so the lower bound matters
			// only just after idle is entered.
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// Idle counts only after its first 2%.
			return currentState.fullPathHash == _stateIdle && 0.02f <= currentState.normalizedTime;
		}
		public bool IsNormalAttacking()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// The hit window of the normal attack is 30% to 75% of HipAttack.
			return currentState.fullPathHash == _stateAttack && (0.3f <= currentState.normalizedTime && currentState.normalizedTime <= 0.75f);
		}
		public bool IsBigAttacking()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// The active hit window of the big attack, 30% to 65% of the Go state.
			return (currentState.fullPathHash == _stateAttackBig && (0.3f <= currentState.normalizedTime && currentState.normalizedTime <= 0.65f));
		}
		public bool IsBigAttackingBeforeShoot()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// 20% to 25% of the Go state, just before the 30% hit window opens.
			return currentState.fullPathHash == _stateAttackBig && (0.2f <= currentState.normalizedTime && currentState.normalizedTime <= 0.25f);
		}
		public bool IsBigAttackingReady()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// Either the Ready or the Stay state counts as getting ready.
			return (currentState.fullPathHash == _stateAttackBigReady || currentState.fullPathHash == _stateAttackBigStay);
		}
		public bool IsGuarding()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// True for the guard state's whole length, unlike the windowed checks.
			return currentState.fullPathHash == _stateGuard;
		}
	}
}
