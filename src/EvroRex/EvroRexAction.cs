/*
 * Drives one sumo-style fighter in a Unity battle, either from player input or from an attached
 * AI, by setting Animator triggers and bools and then reading the Animator's current state back to
 * decide what input is allowed. Setup runs through InitWithSetup, which finds the scene's sliders,
 * targeting, status and camera objects, after which Update and FixedUpdate keep pushing the body,
 * toggling colliders and watching its height for blow-offs. Incoming hits arrive through the
 * Receive* methods, which apply Rigidbody forces and drive stun armor, combo counts, stamina and
 * camera effects. Slow motion is done by changing Time.timeScale inside coroutines and always
 * restoring it to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EvroRex;

namespace EvroRex
{
	public partial class EvroRexAction : MonoBehaviour, RecieveInterface
	{
		/// <summary>
		/// Chooses the 2P sliders and stun image in init, and lets StartAI hand control to the
		/// attached EvroRexAI component.
		/// </summary>
		public bool m_IsAI;

		private SoundEffectManager m_seMgr;
		private PlayerStatusManager m_stat;
		/// <summary>
		/// Optional: every voice call below checks it for null first.
		/// </summary>
		[SerializeField] private ReiVoiceManager m_battleVoiceMgr;
		private Animator m_anim;
		/// <summary>
		/// Optional: every expression call below checks it for null first.
		/// </summary>
		[SerializeField] private ExpressionController m_expressCtrl = null;
		[SerializeField] private AttackManager m_attackMgr;
		[SerializeField] private Button m_buttonAttack;
		private Animator m_animBtnAttack;
		[SerializeField] private GameObject m_buttonBigAttack;
		[SerializeField] private GameObject m_imgStun;
		[SerializeField] private GameObject m_goSoundEffect;
		[SerializeField] private GameObject m_blowEffect;
		[SerializeField] private GameObject m_stunEffect;
		/// <summary>
		/// Holds only the most recent blow-off or stun effect instance; each one is destroyed on
		/// its own timer.
		/// </summary>
		private GameObject m_nowEffect;
		/// <summary>
		/// Always this same GameObject once ComponentSetup has run; its local Y position is what
		/// the blow-off detection and the PosY Animator float use.
		/// </summary>
		private GameObject m_character;
		


		private bool m_nowStunning = false;
		/// <summary>
		/// Stun armor left before a stun; DamageOfStun lowers it, and ResetOfStun sets it back to
		/// m_armorOfStun.
		/// </summary>
		private float m_nowArmorOfStun;
		/// <summary>
		/// Used by HipAttack when it is called without an impact value.
		/// </summary>
		[SerializeField] float m_baseAttackPower = 300f;
		[SerializeField] float m_baseUseStamina = 30f;
		/// <summary>
		/// Also used, doubled and negated, by DamageStaminaOnGuard.
		/// </summary>
		[SerializeField] float m_healingStaminaOnHit = 20f;
		[SerializeField] float m_healingStaminaOnGuard = 30f;
		/// <summary>
		/// Passed to the stamina slider by StartControl as its auto-healing rate.
		/// </summary>
		[SerializeField] float m_autoHealingStamina = 0.5f;
		[SerializeField] float m_armorOfAttack = 30f;
		[SerializeField] float m_armorOfStun = 100f;
		[SerializeField] float m_powerOfStun = 10f;
		/// <summary>
		/// Seconds, in scaled time, that DoStunControl waits before ending a stun.
		/// </summary>
		[SerializeField] float m_timeForStun = 3f;

		private int m_countForStun = 3;

		[SerializeField] AnimateText m_textInfo;
		[SerializeField] Text m_textGuageInfo;

		private CameraManager m_cameraMgr;
		private AttackChargeManager m_attackChargeMgr;
		private StaminaManager m_staminaMgr;
		private StunManager m_stunMgr;
		[SerializeField]private Rigidbody m_rigid;
		private AudioSource m_audio;
		private Targeting m_targeting;
		private LookAtController m_lookAtCtrl;
		private EvroRexAI m_AI;
		private Collider m_charCol;
		[SerializeField] private Collider m_dodgeCol;

		/// <summary>
		/// True from the frame the character rises to local height 0.4 until it falls back under
		/// it; while true, Update adds no backward drift.
		/// </summary>
		private bool m_isBlowingOff = false;

		// Animator側で設定している"Base Layer"を示す
		private int m_baseLayerIndex = 1;

		// Animator側で設定しているステート名
		private int _stateIdle;
		private int _stateAttack;
		private int _stateAttackBigReady;
		private int _stateAttackBigStay;
		private int _stateAttackBig;
		private int _stateAttackBigFaint;
		private int _stateAvoid;
		private int _stateStun;
		private int _stateDodgeRight;
		private int _stateDodgeLeft;
		private int _stateCollapse;
		private int _stateGuard;

		// Animator側で設定しているトリガー名
		private int _stateTrigIdle;
		private int _stateTrigAttack;
		private int _stateTrigAttackBig;
		private int _stateTrigAttackBigFaint;
		private int _stateTrigDodgeRight;
		private int _stateTrigDodgeLeft;
		private int _stateTrigStun;
		private int _stateTrigBlowOff;
		private int _stateTrigKnockBack;
		private int _stateTrigHit;
		private int _stateBoolStun;
		private int _stateTrigAvoid;
		private int _stateTrigGuard;
		private int _stateTrigStartPose;
		private int _stateTrigNormal;
		private int _stateTrigWin;
		private int _stateTrigLoose;
		private int _stateBoolInvincible;
		private int _stateBoolGuard;
		private int _stateFloatPosY;

		/// <summary>
		/// True only while SlowMotionWithArrowInput runs; it lets HipAttack and HipAttackCharge go
		/// through even when the character is not idle.
		/// </summary>
		private bool _nowSpecialInputTime = false;
		/// <summary>
		/// Set once the AI has been started, so StartAI does not call Play_AI_Action again on later
		/// frames.
		/// </summary>
		private bool _movingAI = false;

		// Use this for initialization
		void Awake()
		{

			// ステートからハッシュ値にデータを変更
			_stateIdle = Animator.StringToHash("Base Layer.EvroRex_Idle"); ;
			_stateAttack = Animator.StringToHash("Base Layer.HipAttack"); ;
			_stateAttackBigReady = Animator.StringToHash("Base Layer.HipAttackBig_Ready");
			_stateAttackBigStay = Animator.StringToHash("Base Layer.HipAttackBig_Stay");
			_stateAttackBig = Animator.StringToHash("Base Layer.HipAttackBig_Go"); ;
			_stateAttackBigFaint = Animator.StringToHash("Base Layer.AttackBigFaint");
			_stateAvoid = Animator.StringToHash("Base Layer.Avoid");
			_stateStun = Animator.StringToHash("Base Layer.Stun");
			_stateDodgeRight = Animator.StringToHash("Base Layer.DodgeRight");
			_stateDodgeLeft = Animator.StringToHash("Base Layer.DodgeLeft");
			_stateCollapse = Animator.StringToHash("Base Layer.Collapse");
			_stateGuard = Animator.StringToHash("Base Layer.EvroRex_Guard");

			// ステートをトリガーに使われる変数名に変更
			_stateTrigAttack = Animator.StringToHash("TriggerAttack");
			_stateTrigAttackBig = Animator.StringToHash("TriggerAttackBig"); ;
			_stateTrigAttackBigFaint = Animator.StringToHash("TriggerAttackBigFaint");
			_stateTrigDodgeRight = Animator.StringToHash("TriggerDodgeRight");
			_stateTrigDodgeLeft = Animator.StringToHash("TriggerDodgeLeft");
			_stateTrigHit = Animator.StringToHash("TriggerHit");
			_stateTrigBlowOff = Animator.StringToHash("TriggerBlowOff");
			_stateTrigKnockBack = Animator.StringToHash("TriggerKnockBack");
			_stateTrigStun = Animator.StringToHash("TriggerStun");
			_stateTrigAvoid = Animator.StringToHash("TriggerAvoid");
			_stateTrigGuard = Animator.StringToHash("TriggerGuard");
			_stateTrigStartPose = Animator.StringToHash("TriggerStart");
			_stateTrigNormal = Animator.StringToHash("TriggerPose1");
			_stateTrigWin = Animator.StringToHash("TriggerWin");
			_stateTrigLoose = Animator.StringToHash("TriggerLoose");

			// ステートをBoolに使われる変数名に変更
			_stateBoolInvincible = Animator.StringToHash("Invincible");
			_stateBoolStun = Animator.StringToHash("Stun");
			_stateBoolGuard = Animator.StringToHash("Guard");

			// Update feeds the character's local height into this float each playing frame;
			// ResetPositionY sets it to 0.
			_stateFloatPosY = Animator.StringToHash("PosY");

		}
		void Start()
		{
		}

		// Update is called once per frame
		void Update()
		{
			// Nothing below runs unless the shared static play flag is on, so the character stands
			// still before and after a bout.
			if (GamePlayManager.NowPlaying)
			{
				// Alive means still on the dohyo, as reported by PlayerStatusManager.
				if (IsThisPlayerAlive())
				{
					StartAI();
					// Slow drift along -transform.forward at 0.05 units per second, skipped during
					// a blow-off and during the big-attack states that CanCloseDistance lists.
					if (!m_isBlowingOff && !CanCloseDistance())
						transform.position += transform.forward * -1 * 0.05f * Time.deltaTime;

					// Enabled only when CanInput holds, that is when the Animator is idle and play
					// is on.
					if (m_buttonAttack != null)
						m_buttonAttack.interactable = CanHipAttack();

					// Shown whenever stamina can cover the 100 that the big attack costs.
					if (m_buttonBigAttack != null)
						m_buttonBigAttack.SetActive(CanHipAttackBig());
					if (IsBigAttackingReady())
						m_targeting.LockOnTargetFast();
					// Lock-on is lifted during dodges, avoids and the active window of the big
					// attack, and turned back on in any other state on the next frame.
					m_targeting.isLockOn = !(IsDodging() || IsAvoiding() || IsBigAttackingInAvailable());

					if (m_imgStun != null)
						m_imgStun.SetActive(IsReadyStun());

					// States other than idle and the big-attack invincible window leave the
					// Invincible bool as it was.
					if (IsIdling())
						m_anim.SetBool(_stateBoolInvincible, false);
					else if (IsBigAttackingInvincible())
						m_anim.SetBool(_stateBoolInvincible, true);

					// Exactly one of the two colliders is active: the dodge collider stands in for
					// the body collider only while a dodge state is playing.
					m_charCol.enabled = !IsDodging();
					m_dodgeCol.enabled = IsDodging();




					if (!m_isBlowingOff)
					{
						// The character counts as blown off once its local height reaches 0.4,
						// and until it is back below that height.
						if (0.4f <= m_character.transform.localPosition.y)
						{
							m_anim.SetTrigger(_stateTrigBlowOff);
							m_isBlowingOff = true;
						}
					}
					else if (m_character.transform.localPosition.y < 0.4f)
					{
						m_isBlowingOff = false;
					}

				}
				else if (m_stat.OnTheWater())
				{
					// OutOfField ends the game, so this branch runs at most once per bout.
					OutOfField();
				}
				m_anim.SetFloat(_stateFloatPosY, m_character.transform.localPosition.y);
			}
		}
		void FixedUpdate()
		{
			if (GamePlayManager.NowPlaying)
			{
				// During the big attack's 0.3 to 0.65 window a small impulse of 1 is applied along
				// local -Z each physics step; at all other times a continuous force of 100 is
				// applied in that direction.
				if(IsBigAttackingInAvailable())
					m_rigid.AddRelativeForce(Vector3.forward * 1 * -1, ForceMode.Impulse);
				else
					m_rigid.AddRelativeForce(Vector3.forward * 100 * -1, ForceMode.Force);
			}
		}

		/// <summary>
		/// Makes StopAnimation and ResumeAnimation idempotent, so repeated calls don't stop or
		/// resume the expression controller twice.
		/// </summary>
		private bool m_isStopAnimation = false;
		public void StopAnimation()
		{
			if (m_isStopAnimation) return;
			m_isStopAnimation = true;
			m_anim.speed = 0;
			m_expressCtrl.StopAnimation();
		}
		public void ResumeAnimation()
		{
			if (!m_isStopAnimation) return;
			m_isStopAnimation = false;
			m_anim.speed = 1;
			m_expressCtrl.ResumeAnimation();
		}


		private void ShowTextInfo(string msg, float time = 0)
		{
			if (m_textInfo == null) return;
			m_textInfo.ShowTextWithAnimation(msg, time);
		}

		private void ClearTextInfo()
		{
			if (m_textInfo == null) return;
			m_textInfo.ClearText();
		}

		/// <summary>
		/// Current combo count; it also adds 25 per combo to the blow-off force in
		/// ReceiveHipAttackWithMotionAndTimeScale.
		/// </summary>
		private int m_countCombo = 0;
		private int m_maxCountCombo = 0;
		private int m_countHiTheBigAttack = 0;
		private int m_countCleanDodge = 0;
		private int m_countGuardSuccess = 0;

		public int GetMaxComboCount()
		{
			return this.m_maxCountCombo;
		}

		public int GetBigAttackCount()
		{
			return this.m_countHiTheBigAttack;
		}
		public int GetCleanDodgeCount()
		{
			return this.m_countCleanDodge;
		}
		public int GetGuardSuccessCount()
		{
			return this.m_countGuardSuccess;
		}

		public void IncreaseCleanDodgeCount()
		{
			m_countCleanDodge++;
		}

		/// <summary>
		/// ComponentSetup must come first because init and ResetOfStun use the components it
		/// caches, and init must come before ResetOfStun because init assigns m_stunMgr.
		/// </summary>
		public void InitWithSetup()
		{
			ComponentSetup();
			ResetAllTrigger();
			ResetPositionY();
			init();
			ResetOfStun();
		}
		public void ComponentSetup()
		{
			ClearTextInfo();
			m_character = this.gameObject;
			m_anim = m_character.GetComponent<Animator>();
			if (m_rigid == null)
				m_rigid = m_character.GetComponent<Rigidbody>();
			m_charCol = m_character.GetComponent<Collider>();
			// Each call creates a new sound-effect object from the prefab and keeps only the
			// latest one.
			var go = GameObject.Instantiate(m_goSoundEffect);
			m_seMgr = go.GetComponent<SoundEffectManager>();
			m_stat = m_character.GetComponent<PlayerStatusManager>();
			m_targeting = m_character.GetComponent<Targeting>();
			m_AI = m_character.GetComponent<EvroRexAI>();
			m_lookAtCtrl = m_character.GetComponentInChildren<LookAtController>();
			// Needs a scene object named exactly "CameraManager"; Find returns null otherwise and
			// GetComponent then throws.
			m_cameraMgr = GameObject.Find("CameraManager").GetComponent<CameraManager>();
		}

		private void init()
		{
			ClearTextGuageInfo();

			if (m_lookAtCtrl != null)
				m_lookAtCtrl.SetLookAt();

			if (m_lookAtCtrl != null)
				m_lookAtCtrl.Init();

			m_targeting.Init();
			m_stat.Init();
			// The 1P and 2P HUD sliders are found by fixed scene object names, so both sets must
			// exist under these names.
			if (m_IsAI)
			{
				m_staminaMgr = GameObject.Find("StaminaSlider2P").GetComponent<StaminaManager>();
				m_stunMgr = GameObject.Find("StunSlider2P").GetComponent<StunManager>();
				m_attackChargeMgr = GameObject.Find("AttackChargeSlider2P").GetComponent<AttackChargeManager>();
				if (m_imgStun == null)
					m_imgStun = GameObject.Find("ImageStun2P");
			}
			else
			{
				m_staminaMgr = GameObject.Find("StaminaSlider1P").GetComponent<StaminaManager>();
				m_stunMgr = GameObject.Find("StunSlider1P").GetComponent<StunManager>();
				m_attackChargeMgr = GameObject.Find("AttackChargeSlider1P").GetComponent<AttackChargeManager>();
			}
			m_attackMgr.Init();
			m_staminaMgr.Init();
			m_stunMgr.Init(m_armorOfStun);

			// Starts the guard stamina drain loop; it runs for this component's lifetime and
			// starts again each time init runs.
			StartCoroutine(ConsumeStaminaForGuard());
		}

		/// <summary>
		/// Auto-healing only begins here, not during setup, so stamina stays still through any
		/// intro.
		/// </summary>
		public void StartControl()
		{
			m_staminaMgr.SetAutoHealingValue(m_autoHealingStamina);
			m_staminaMgr.StartAutoHealing();

			StartAI();
		}

		public void LookCamera()
		{
			StartCoroutine(LookCameraAction());
		}
		public void LookTargetReverse()
		{
			m_targeting.isLockOn = false;
			m_targeting.isLockOnReverse = true;
		}
		public void LookOff()
		{
			m_targeting.AllOff();
		}
		/// <summary>
		/// Turns toward the camera first, then after one second of scaled time asks the look-at
		/// controller to look at the viewer.
		/// </summary>
		IEnumerator LookCameraAction()
		{
			m_targeting.LookingCamera();
			yield return new WaitForSeconds(1);
			if (m_lookAtCtrl != null)
				m_lookAtCtrl.NetworkisLookAtMe = true;
		}

		private void StartAI()
		{
			if (m_IsAI && !_movingAI)
			{
				AI_Action();
			}
		}

		private void AI_Action()
		{
			// When play is off, _movingAI stays false, so the next StartAI call tries again.
			if (!m_IsAI || !GamePlayManager.NowPlaying)
			{
				_movingAI = false;
				return;
			}
			m_AI.Play_AI_Action();
			_movingAI = true;
		}

		public bool IsThisPlayerAlive()
		{
			return m_stat.OnTheDohyo();
		}

		public bool IsOutOfLeftSide()
		{
			return m_stat.IsOutOfLeftSide();
		}
		public bool IsOutOfRightSide()
		{
			return m_stat.IsOutOfRightSide();
		}

		/// <summary>
		/// The static flags are shared by both fighters, so only the first one to call this wins
		/// the race to end the game and play the losing motion.
		/// </summary>
		protected void OutOfField()
		{
			if (!GamePlayManager.NowPlaying) return;
			GamePlayManager.NowPlaying = false;
			GamePlayManager.IsGameFinish = true;
			LooseMotion();
			Debug.Log(m_character.name + " is OutOfField!");
		}
		

		/// <summary>
		/// IsIdling needs the idle state to have reached 2 percent of its normalized time, so input
		/// stays shut for the first moment after returning to idle.
		/// </summary>
		private bool CanInput()
		{
			return IsIdling() && GamePlayManager.NowPlaying;
		}

		public void ExpressionHipAttackFace()
		{
			if (m_expressCtrl != null)
				m_expressCtrl.RandomExpressionOFF();
			if (m_expressCtrl != null)
				m_expressCtrl.SelectedExpressionOFF();
			if (m_expressCtrl != null)
				m_expressCtrl.AttackFace();
		}
		public void ExpressionHipReceiveAttackFace()
		{
			if (m_expressCtrl != null)
				m_expressCtrl.ReceiveAttackFace();
		}
		public void ExpressionHipReceiveCounterAttackFace()
		{
			if (m_expressCtrl != null)
				m_expressCtrl.ReceiveCounterAttackFace();
		}

		public void HealingStaminaOnHit()
		{
			m_staminaMgr.IncreaseStamina(m_healingStaminaOnHit);
		}
		/// <summary>
		/// Lowers stamina by twice m_healingStaminaOnHit: with the default 20 that is 40.
		/// </summary>
		public void DamageStaminaOnGuard()
		{
			m_staminaMgr.IncreaseStamina(m_healingStaminaOnHit * -2);
		}

		public void HipAttachChargeOn()
		{
			m_attackChargeMgr.ChargeON();
		}

		public void HipAttachChargeOff()
		{
			m_attackChargeMgr.ChargeOFF();
		}

        public float GetBaseAttackPower()
        {
			return m_baseAttackPower;
        }
		/// <summary>
		/// Charge values up to 70 are treated as 10, and the rest scale linearly: charge 50 gives
		/// 300 * 0.1 + 50 = 80, and charge 90 gives 300 * 0.9 + 50 = 320.
		/// </summary>
		public float GetChargeAttackPower()
		{
			float val = m_attackChargeMgr.GetChargeValue();
			val = (val <= 70) ? 10 : val;
			return (300f * (val / 100)) + 50; ;
		}
		public float GetAttackChargeValue()
		{
			return m_attackChargeMgr.GetChargeValue();
		}
		public void HipAttack(float impact = 0)
		{
			// The attack still goes through when input is closed, as long as the slow-motion
			// special window is open, but never while an attack is already being handled.
			if ((!CanInput() && !_nowSpecialInputTime) || HandlingInput_Attack)
				return;
			HandlingInput_Attack = true;
			// An impact of 0, the default, means the base power of 300 is used.
			DoHipAttack(impact == 0 ? m_baseAttackPower : impact);
			// Invoke runs in scaled time, so during slow motion the lock lasts longer in real
			// seconds.
			Invoke("InputHandlingOFF", 0.75f);
		}
		/// <summary>
		/// Unlike HipAttack, this path does not check HandlingInput_Attack before attacking; it
		/// sets it afterwards.
		/// </summary>
		public void HipAttackCharge()
		{
			if (!CanInput() && !_nowSpecialInputTime )
				return;

			m_targeting.LockOnTargetFast();
			ExpressionHipAttackFace();
			DoHipAttack(GetImpactFromCharge());
			HandlingInput_Attack = true;
			Invoke("InputHandlingOFF", 0.8f);
		}
		public bool HandlingInput_Attack = false;
		public bool HandlingInput_AttackBig = false;
		public void HipAttackBig()
		{
			// Both the idle check and the big-attack lock come before the stamina check, so the
			// warning only shows when the attack could otherwise start.
			if (!CanInput() || HandlingInput_AttackBig)
				return;
			if (!CanHipAttackBig())
			{
				ShowNotEnoughStamina();
				return;
			}
			ExpressionHipAttackFace();
			m_anim.SetTrigger(_stateTrigAttackBig);
			if(m_battleVoiceMgr != null)
				m_battleVoiceMgr.PlaySpecialAttackVoice();
			m_targeting.LockOnTargetFast();
			// Stamina is only taken 0.7 seconds after the trigger, and the cut-scene effects start
			// at 0.25 seconds; both are scaled-time delays.
			Invoke("UseStaminaBigAttack", 0.7f);
			Invoke("CutSceneBigAttack", 0.25f);

			HandlingInput_AttackBig = true;
			// The input lock is released after 1.2 seconds of scaled time.
			Invoke("InputHandlingOFF", 1.2f);
		}

		private void ShowNotEnoughStamina()
		{
			if(m_textGuageInfo != null)
				m_textGuageInfo.text = "パワーゲージが足りません。";
			m_seMgr.PlayError();
			// The warning text clears itself after 1.5 seconds of scaled time.
			Invoke("ClearTextGuageInfo", 1.5f);
		}
		private void ClearTextGuageInfo()
		{
			if (m_textGuageInfo == null) return;
			m_textGuageInfo.text = string.Empty;
		}

		private void UseStaminaBigAttack()
		{
			m_staminaMgr.DecreaseStamina(NecessaryStaminaForHipAttackBig());
		}

		/// <summary>
		/// Clears leftover triggers so a trigger set in an earlier bout cannot fire a transition
		/// when the next bout starts.
		/// </summary>
		public void ResetAllTrigger()
		{
			m_anim.ResetTrigger(_stateTrigNormal);
			m_anim.ResetTrigger(_stateTrigWin);
			m_anim.ResetTrigger(_stateTrigLoose);
			m_anim.ResetTrigger(_stateTrigAttack);
			m_anim.ResetTrigger(_stateTrigHit);
			m_anim.ResetTrigger(_stateTrigAvoid);
			m_anim.ResetTrigger(_stateTrigDodgeRight);
			m_anim.ResetTrigger(_stateTrigGuard);
			m_anim.ResetTrigger(_stateTrigAttackBig);
			m_anim.ResetTrigger(_stateTrigAttackBigFaint);
			m_anim.ResetTrigger(_stateTrigStun);
			m_anim.ResetTrigger(_stateTrigDodgeLeft);
			m_anim.ResetTrigger(_stateTrigBlowOff);
			m_anim.ResetTrigger(_stateTrigKnockBack);
		}
		/// <summary>
		/// Sound comes 0.4 seconds later, while SlowMotion waits 0.2 seconds and then holds time
		/// scale 0.3 for 0.2 real seconds.
		/// </summary>
		private void CutSceneBigAttack()
		{
			Invoke("PlayBigAttackSound", 0.4f);
			StartCoroutine(SlowMotion(0.2f, 0.3f));
		}
		public void CutSceneSlowMotion()
		{
			StartCoroutine(SlowMotion(0.5f, 0.5f));
		}

		private void PlayBigAttackSound()
		{
			m_seMgr.PlayAttackBigReady();
		}

		/// <summary>
		/// Uses the same delayed stamina deduction as HipAttackBig but sets no input lock, voice or
		/// cut scene.
		/// </summary>
		public void HipAttackBigWithFaint()
		{
			if (!CanInput())
				return;

			Invoke("UseStaminaBigAttack", 0.7f);
			m_anim.SetTrigger(_stateTrigAttackBigFaint);
			m_targeting.LockOnTargetFast();
		}

		public bool HandlingInput_Guard = false;
		/// <summary>
		/// Clears all three input locks at once, whichever input scheduled the call.
		/// </summary>
		private void InputHandlingOFF()
		{
			HandlingInput_Attack = false;
			HandlingInput_AttackBig = false;
			HandlingInput_Guard = false;
		}

		private void DoHipAttack(float impact)
		{
			if (m_battleVoiceMgr != null)
				m_battleVoiceMgr.PlayAttackVoice();
			m_seMgr.PlayAttackSwing();
			// Pushes the body along -transform.forward with a 100 impulse before the attack
			// animation starts.
			KnockForward();
			m_anim.SetTrigger(_stateTrigAttack);
			m_targeting.LockOnTargetFast();
			if (_nowSpecialInputTime)
			{
				Debug.Log("Special Attack!");
			}
		}
		/// <summary>
		/// A full charge of 100 or more gives a flat 500, which is above the 350 that
		/// GetChargeAttackPower's formula gives at 100.
		/// </summary>
		private float GetImpactFromCharge()
		{
			int fullImpactValue = 100;
			if (fullImpactValue <= m_attackChargeMgr.GetChargeValue())
				return 500;
			else
				return GetChargeAttackPower();
		}
		private float NecessaryStaminaForHipAttack()
		{
			return m_baseUseStamina * 1;
		}
		private float NecessaryStaminaForHipAttackBig()
		{
			return 100;
		}
		private float NecessaryStaminaForGuard() { return 2; }

		/// <summary>
		/// Only checks that input is open; the normal attack spends no stamina here.
		/// </summary>
		public bool CanHipAttack()
		{
			return CanInput();
		}

		public bool CanHipAttackBig()
		{
			return m_staminaMgr.CanUseIt(NecessaryStaminaForHipAttackBig());
		}
		public bool CanGuard()
		{
			return m_staminaMgr.CanUseIt(NecessaryStaminaForGuard());
		}
		public void ResetPositionY()
		{
			m_anim.SetFloat(_stateFloatPosY, 0);
		}
		public void HipAvoid()
		{
			if (!CanInput())
				return;
			m_anim.SetTrigger(_stateTrigAvoid);
		}
		public void HipDodgeRight()
		{
			if (!CanInput())
				return;
			m_anim.SetTrigger(_stateTrigDodgeRight);
			if (m_battleVoiceMgr != null) m_battleVoiceMgr.PlayDodgeVoice();
		}
		public void HipDodgeLeft()
		{
			if (!CanInput())
				return;
			m_anim.SetTrigger(_stateTrigDodgeLeft);
			if (m_battleVoiceMgr != null) m_battleVoiceMgr.PlayDodgeVoice();
		}
		/// <summary>
		/// Spends the 2 stamina once on entry; the held guard from HipGuardON is instead drained by
		/// ConsumeStaminaForGuard.
		/// </summary>
		public void HipGuard()
		{
			if (!CanInput())
				return;
			if (!CanGuard())
			{
				ShowNotEnoughStamina();
				return;
			}
			ExpressionHipAttackFace();
			if (m_battleVoiceMgr != null) m_battleVoiceMgr.PlayGuardVoice();
			m_anim.SetTrigger(_stateTrigGuard);
			m_staminaMgr.DecreaseStamina(NecessaryStaminaForGuard());
		}
		/// <summary>
		/// Skips the CanInput check, so a held guard can start from any state as long as 2 stamina
		/// is left.
		/// </summary>
		public void HipGuardON()
		{
			if (!CanGuard())
			{
				ShowNotEnoughStamina();
				return;
			}
			ExpressionHipAttackFace();
			HandlingInput_Guard = true;
			m_anim.SetBool(_stateBoolGuard, true);
			m_anim.SetTrigger(_stateTrigGuard);
		}
		/// <summary>
		/// Every 0.25 seconds of scaled time the guard is dropped when stamina can no longer cover
		/// 2, and otherwise 2 is taken while the Guard bool is on, which makes 8 stamina per second
		/// of held guard.
		/// </summary>
		IEnumerator ConsumeStaminaForGuard()
        {
            while (true)
            {
				if(!CanGuard())
					HipGuardOFF();
				if (m_anim.GetBool(_stateBoolGuard))
				{
					m_staminaMgr.DecreaseStamina(NecessaryStaminaForGuard());
				}
                yield return new WaitForSeconds(0.25f);
            }
        }
		/// <summary>
		/// Resetting the trigger as well as the bool stops a guard trigger that has not been used
		/// yet from starting the guard again.
		/// </summary>
		public void HipGuardOFF()
		{
			HandlingInput_Guard = false;
			m_anim.ResetTrigger(_stateTrigGuard);
			m_anim.SetBool(_stateBoolGuard, false);

		}
		public void NormalPose1()
		{
			m_anim.SetTrigger(_stateTrigNormal);
		}
		public void BattleStartVoice()
		{
			if (m_battleVoiceMgr != null) m_battleVoiceMgr.PlayGameStartVoice();
		}
		public void LaunchFightingPose()
		{
			ExpressionHipAttackFace();
			m_anim.SetTrigger(_stateTrigStartPose);
		}
		/// <summary>
		/// The expression is only changed when withExpression is true; the win voice also needs
		/// withVoice, and without it a random positive face is picked instead.
		/// </summary>
		public void WinPose1(bool withExpression = false, bool withVoice = false)
		{
			if (withExpression)
			{
				if (withVoice)
				{
					ExpressionPositive();
					if(m_battleVoiceMgr != null) m_battleVoiceMgr.PlayWinVoice();
				}
				else
				{
					ExpressionRandomPositive();
				}
			}
			m_anim.SetTrigger(_stateTrigWin);
		}
		public void ExpressionBattleStarting()
		{
			if(m_expressCtrl != null) m_expressCtrl.Grad();
			if(m_expressCtrl != null) m_expressCtrl.MouthTalking();
		}
		public void ExpressionBattleWin()
		{
			if (m_expressCtrl != null) m_expressCtrl.Grad();
			if (m_expressCtrl != null) m_expressCtrl.talking = true;
			if (m_expressCtrl != null) m_expressCtrl.MouthTalking();
		}
		public void ExpressionBattle()
		{
			if (m_expressCtrl != null) m_expressCtrl.AttackFace();
		}
		public void ExpressionRandomPositive()
		{
			if (m_expressCtrl != null) m_expressCtrl.RandomExpressionOFF();
			if (m_expressCtrl != null) m_expressCtrl.SelectedExpressionOFF();
			if (m_expressCtrl != null) m_expressCtrl.RandomPositive();
		}
		public void ExpressionPositive()
		{
			if (m_expressCtrl != null) m_expressCtrl.RandomExpressionOFF();
			if (m_expressCtrl != null) m_expressCtrl.SelectedExpressionOFF();
			if (m_expressCtrl != null) m_expressCtrl.Positive();
		}
		public void ExpressionTalking()
		{
			if(m_expressCtrl != null) m_expressCtrl.MouthTalking();
		}
		public void ExpressionSmile()
		{
			if (m_expressCtrl != null) m_expressCtrl.Smile();
		}
		public void ExpressionSad()
		{
			if (m_expressCtrl != null) m_expressCtrl.RandomExpressionOFF();
			if (m_expressCtrl != null) m_expressCtrl.SelectedExpressionOFF();
			if (m_expressCtrl != null) m_expressCtrl.Sad();
		}
		public void LooseMotion()
		{
			ExpressionSad();
			if (m_lookAtCtrl != null)
				m_lookAtCtrl.NetworkisLookAtMe = false;

			m_targeting.isLockOn = false;
			m_anim.SetTrigger(_stateTrigLoose);
			if (m_battleVoiceMgr != null) m_battleVoiceMgr.PlayLooseVoice();
		}

		private bool m_nowGuardSuccessing = false;
		/// <summary>
		/// The flag stops more than one guard success from counting within 0.5 seconds of scaled
		/// time, so one hit that reports several times adds one count, one knock and one stamina
		/// refill.
		/// </summary>
		public void ReceiveHitOnGuard()
		{
			if (m_nowGuardSuccessing) return;
			m_nowGuardSuccessing = true;
			ExpressionHipReceiveAttackFace();

			if (m_IsAI)
			{
				// Lets the AI drop its guard once a guard has succeeded.
				m_AI.GuardOff();
			}

			m_countGuardSuccess++;
			KnockForward();
			m_seMgr.PlayGuard();
			// Restores m_healingStaminaOnGuard, 30 by default.
			m_staminaMgr.IncreaseStamina(m_healingStaminaOnGuard);
			Invoke("GuardSuccessingOFF", 0.5f);
		}
		private void GuardSuccessingOFF()
		{
			m_nowGuardSuccessing = false;
		}

		public void ReceiveHitNormal(float chargeVal, float impact)
		{
			m_attackChargeMgr.ChargeReset();
			ReceiveHipAttackWithMotion(impact);
		}

		/// <summary>
		/// With the default armor of 100, ten calls with damage 10 bring it to 0, and that call
		/// starts the stun.
		/// </summary>
		public void DamageOfStun(float damage, int comboCount)
		{
			m_nowArmorOfStun -= damage;
			m_stunMgr.SetStunValue(m_nowArmorOfStun);
			StunControl(comboCount);
		}
		private bool IsReadyStun()
		{
			// True once the armor reaches 0 or below; Update uses it to show the stun image.
			return m_nowArmorOfStun <= 0;
		}
		private void ResetOfStun()
		{
			m_nowArmorOfStun = m_armorOfStun;
			m_stunMgr.Init(m_armorOfStun);
		}
		/// <summary>
		/// Armor is refilled only when a stun is running, by Animator state or by flag; otherwise a
		/// hit leaves the armor where it was.
		/// </summary>
		private void ReturnOfStun()
		{
			if (IsStunning() || m_nowStunning)
			{
				ResetOfStun();
			}
			m_nowStunning = false;
			m_anim.SetBool(_stateBoolStun, false);
		}

		private void StunControl(int comboCount)
		{
			if (IsReadyStun())
			{
				m_nowStunning = true;
				string jp = "スタン!";
				string en = "Now Stunning!";
				// The message language depends on the shared language setting.
				string msg = (Common.StatusManager.LangJpn()) ? jp : en;
				m_stunMgr.SetStunInfomation(msg);
				StartCoroutine(DoStunControl());
			}
		}

		/// <summary>
		/// Wait times mix clocks: the first wait is 0.3 real seconds, so slow motion does not
		/// stretch it, and the stun length is in scaled time.
		/// </summary>
		private System.Collections.IEnumerator DoStunControl()
		{
			m_anim.SetBool(_stateBoolStun, true);
			m_anim.SetTrigger(_stateTrigStun);
			// The stunned fighter's stamina slider is reset as part of the stun.
			m_staminaMgr.Init();
			if (m_battleVoiceMgr != null)
				m_battleVoiceMgr.PlayStanVoice();
			m_cameraMgr.Effect_BlurFocus();
			ShowEffectStun();
			m_seMgr.PlayPinch();
			StartCoroutine(SlowMotion(0.7f, 0.5f));
			yield return new WaitForSecondsRealtime(0.3f);
			m_seMgr.PlayAudienceVoiceSuperPlay();
			ExpressionSad();
			yield return new WaitForSeconds(m_timeForStun);
			ReturnOfStun();
		}
		public float GetPowerOfStun()
		{
			return m_powerOfStun;
		}

		public int GetComboCount()
		{
			return m_countCombo;
		}
		public void ClearComboCount()
		{
			m_countCombo = 0;
			ClearTextInfo();
		}
		public void IncrementComboCount()
		{
			m_countCombo++;
			// Keeps the highest combo seen, so clearing the combo leaves the record for
			// GetMaxComboCount.
			m_maxCountCombo = (m_maxCountCombo < m_countCombo)? m_countCombo : m_maxCountCombo;
			ShowTextInfo(m_countCombo.ToString() + " <size=25><color=yellow>COMBO!</color></size>");
		}
		public void ShowAttackInfo(string msg, float time = 0)
		{
			ShowTextInfo(msg, time);
		}
		public void DoEffectReceiveHitBig()
		{
			Debug.Log("ReceiveEffectHitBig");
			m_countHiTheBigAttack++;
			m_attackChargeMgr.ChargeReset();
			ExpressionHipReceiveCounterAttackFace();
		}
		public void DoCameraZoomReceiveHitBig()
		{
			Debug.Log("DoCameraZoomReceiveHitBig");
			m_cameraMgr.Zoom();
		}
		public void DoCameraWideReceiveHitBig()
		{
			Debug.Log("DoCameraWideReceiveHitBig");
			m_cameraMgr.Wide();
		}
		public void DoCameraWorkReceiveHitBig()
		{
			Debug.Log("DoCameraWorkReceiveHitBig");
			StartCoroutine(CameraWorkWithBigAttack(false, true));
		}
		public void PlaySoundAttack()
		{
			m_seMgr.PlayAttack();
		}
		public void PlaySoundAttackBig()
		{
			m_seMgr.PlayAttackBig();
		}

        /// <summary>
        /// Both the camera coroutine and the knock coroutine run together; both set the receiving
        /// flag and schedule it to clear after 2 seconds.
        /// </summary>
        public void ReceiveHitBig(GameObject hitter,float impact)
		{
			Debug.Log("ReceiveHitBig(" + impact + ")");
			StartCoroutine(CameraWorkWithBigAttack(false, true));

			m_countHiTheBigAttack++;
			m_cameraMgr.Effect_BlurFocus();
			m_attackChargeMgr.ChargeReset();
			ExpressionHipReceiveCounterAttackFace();
			StartCoroutine(ReceiveHipAttackWithMotionAndTimeScale(hitter, impact,0.2f,0.02f, true, true));



		}

		public void ReceiveCounterHit(GameObject hitter, float impact)
		{
			m_attackChargeMgr.ChargeReset();
			m_seMgr.PlayAttackCounter();
			ExpressionHipReceiveCounterAttackFace();
			StartCoroutine(ReceiveHipAttackWithMotionAndTimeScale(hitter, impact, 0.2f, 0.02f, true, true));
		}

		private bool m_nowDodgeEffect = false;
		/// <summary>
		/// The flag blocks another clean dodge for 1 second of scaled time, so a single dodge gives
		/// one slow-motion window and one stamina reward.
		/// </summary>
		public void CleanDodge()
		{
			if (m_nowDodgeEffect) return;
			m_nowDodgeEffect = true;
			m_cameraMgr.Effect_Flash();
			m_seMgr.PlayAudienceVoiceSuperPlay();
			// Opens the special input window: 0.3 real seconds at time scale 0.3, during which
			// HipAttack works outside the idle state.
			StartCoroutine(SlowMotionWithArrowInput(0.3f, 0.3f, true));
			m_targeting.isLockOn = true;
			m_targeting.MoveToFrontOfTarget();
			// Gives back 100 stamina, the same amount the big attack costs.
			m_staminaMgr.IncreaseStamina(NecessaryStaminaForHipAttackBig());
			Invoke("DodgeEffectFlgOFF", 1);
		}

		private void DodgeEffectFlgOFF()
        {
			m_nowDodgeEffect = false;
        }
		/// <summary>
		/// Waits 0.2 seconds of scaled time before slowing, then holds the slow scale for interval
		/// real seconds so the wait is not itself slowed, and then restores 1.
		/// </summary>
		IEnumerator SlowMotion(float interval, float timeScale = 0.2f, bool isZoomCamera = false)
		{
			if (isZoomCamera)
			{
				m_cameraMgr.Zoom();
			}
			yield return new WaitForSeconds(0.2f);
			Time.timeScale = timeScale;
			yield return new WaitForSecondsRealtime(interval);
			Time.timeScale = 1f;
			if (isZoomCamera)
			{
				m_cameraMgr.ZoomDefault();
			}
		}

		IEnumerator SlowMotionWithArrowInput(float interval, float timeScale = 0.3f, bool isZoomCamera = false)
		{
			if (isZoomCamera)
			{
				m_cameraMgr.Zoom();
			} 
			// Unlike SlowMotion, time slows at once, with no 0.2 second lead-in.
			Time.timeScale = timeScale;
			_nowSpecialInputTime = true;
			yield return new WaitForSecondsRealtime(interval);
			_nowSpecialInputTime = false;
			Time.timeScale = 1f;
			if (isZoomCamera)
			{
				m_cameraMgr.ZoomDefault();
			}
		}

		/// <summary>
		/// Entering the hit also ends any stun in progress through ReturnOfStun, so a hit on a
		/// stunned fighter refills its stun armor.
		/// </summary>
		protected void ReceiveHipAttackWithMotion(float impact)
		{
			if (m_battleVoiceMgr != null)
				m_battleVoiceMgr.PlayDamageVoice();
			ReturnOfStun();
			m_nowReceivingAttack = true;
			Invoke("ClearReceivingAttack", 2);
			ReceiveHipAttackMotion();
			var dir = Vector3.forward;
			m_rigid.AddRelativeForce(Vector3.up * 40f, ForceMode.Force);
			// Force mode, so the push is scaled by mass and the physics step; an impact of 300
			// gives a relative force of 600 along local +Z.
			m_rigid.AddRelativeForce(dir.normalized * impact*2, ForceMode.Force);
		}

		/// <summary>
		/// Looks at 1P when this fighter is the AI and at 2P otherwise, the opposite of the choice
		/// in ReceiveHipAttackWithMotionAndTimeScale.
		/// </summary>
		IEnumerator CameraWorkWithBigAttack(bool isZoomCamera = false, bool isWideCamera = false)
		{
			m_nowReceivingAttack = true;
			Invoke("ClearReceivingAttack", 2);
			if (isZoomCamera)
			{
				m_cameraMgr.Zoom();
			}
			if (isWideCamera)
			{
				if(m_IsAI)
					m_cameraMgr.Wide_LookAt1P();
				else
					m_cameraMgr.Wide_LookAt2P();
			}
			ShowEffectBlowOff();
			yield return new WaitForSeconds(0.5f);



		}

		/// <summary>
		/// The steps run in order: after 0.2 seconds the Animator freezes and the velocity kick and
		/// spin are applied, after another 0.2 seconds the animation resumes and time slows for
		/// interval real seconds, and then, 1.5 seconds later, the camera is reset.
		/// </summary>
		protected IEnumerator ReceiveHipAttackWithMotionAndTimeScale(GameObject hitter, float impact, float interval, float timeScale = 0.2f, bool isZoomCamera = false, bool isWideCamera = false)
		{
			ReturnOfStun();
			m_nowReceivingAttack = true;
			Invoke("ClearReceivingAttack", 2);
			if (isZoomCamera)
			{
				m_cameraMgr.Zoom();
			}
			yield return new WaitForSeconds(0.2f);
			var dir = Vector3.forward;
			m_anim.speed = 0;
			m_rigid.AddRelativeForce(Vector3.up * 4f, ForceMode.VelocityChange);
			// VelocityChange ignores mass; with impact 300 and a combo of 4 the change is (300 +
			// 100) * 1.3 = 520 along local +Z.
			m_rigid.AddRelativeForce(dir.normalized * (impact + m_countCombo * 25f) * 1.3f, ForceMode.VelocityChange);
			// Spin is set directly, replacing any angular velocity the body had.
			m_rigid.angularVelocity = new Vector3(100, 100, 10);
			ShowEffectBlowOff();

			if (isWideCamera)
			{
				if (m_IsAI)
					m_cameraMgr.Wide_LookAt2P();
				else
					m_cameraMgr.Wide_LookAt1P();
			}
			yield return new WaitForSeconds(0.2f);
			m_anim.speed = 1;
			Time.timeScale = timeScale;
			yield return new WaitForSecondsRealtime(interval);
			Time.timeScale = 1f;
			yield return new WaitForSeconds(1.5f);
			if (isZoomCamera)
			{
				m_cameraMgr.ZoomDefault();
			}
			if (isWideCamera)
			{
				m_cameraMgr.ZoomDefault();
			}
			yield return new WaitForSeconds(0.2f);
		}
		public void ReceiveHipAttackMotion()
		{
			m_anim.SetTrigger(_stateTrigHit);
		}
		protected void ReceiveHipAttackWithMotion2(float impact)
		{
			m_nowReceivingAttack = true;
			Invoke("ClearReceivingAttack", 2);
			ReceiveHipAttackMotion();
			var dir = Vector3.forward;
			m_rigid.AddRelativeForce(dir.normalized * impact, ForceMode.Force);
		}
		/// <summary>
		/// Force only, with no animation, voice or stun handling.
		/// </summary>
		protected void ReceiveHipAttack(float impact)
		{
			var dir = Vector3.forward;
			m_rigid.AddRelativeForce(dir.normalized * impact, ForceMode.Force);
		}
		private bool m_nowReceivingAttack = false;
		public bool IsReceivingAttack()
        {
			return false;
        }
		public void ClearReceivingAttack()
        {
			m_nowReceivingAttack = false;
        }

		/// <summary>
		/// Parenting the effect to this fighter makes it follow the body while it flies.
		/// </summary>
		private void ShowEffectBlowOff()
        {
			m_nowEffect = GameObject.Instantiate(m_blowEffect,this.gameObject.transform);
			// Each effect is destroyed on its own timer, as a later one takes m_nowEffect.
			Destroy(m_nowEffect, 4.5f);
		}
		private void ShowEffectStun()
		{
			m_nowEffect = GameObject.Instantiate(m_stunEffect, this.gameObject.transform);
			Destroy(m_nowEffect, 2.5f);
		}

		/// <summary>
		/// Adds a world-space +Z force of 70, not a force relative to the character's facing.
		/// </summary>
		public void KnockBack()
		{
			m_anim.SetTrigger(_stateTrigKnockBack);
			var dir = Vector3.forward;
			m_rigid.AddForce(dir.normalized * 70f, ForceMode.Force);
		}

		public void KnockForward()
        {
			var dir = transform.forward * -1;
			m_rigid.AddForce(dir.normalized * 100f, ForceMode.Impulse);
		}

		public bool IsIdling()
		{
			// The state checks below all read Animator layer m_baseLayerIndex and compare full
			// path hashes, so each Animator state path set in Awake must match the controller
			// exactly.
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateIdle && 0.02f <= currentState.normalizedTime;

		}

		public bool IsNormalAttackBefore()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// Normalized time runs from 0 to 1 over one loop of a state; this window covers the
			// first 1 to 20 percent of the attack.
			return currentState.fullPathHash == _stateAttack && (0.01f <= currentState.normalizedTime && currentState.normalizedTime <= 0.2f);
		}
		public bool IsNormalAttacking()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateAttack && (0.3f <= currentState.normalizedTime && currentState.normalizedTime <= 0.75f);
		}
		public bool IsBigAttackingInvincible()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// Invincible from the midpoint of the stay state, and for the whole faint variant.
			return (currentState.fullPathHash == _stateAttackBigStay && 0.5f <= currentState.normalizedTime)
				|| currentState.fullPathHash == _stateAttackBigFaint;
		}

		public bool IsBigAttackingReady()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return (currentState.fullPathHash == _stateAttackBigReady || currentState.fullPathHash == _stateAttackBigStay);
		}

		public bool IsBigAttackingStay()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return (currentState.fullPathHash == _stateAttackBigStay);
		}
		public bool IsBigAttackingInAvailable()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return (currentState.fullPathHash == _stateAttackBig && (0.3f <= currentState.normalizedTime && currentState.normalizedTime <= 0.65f));
		}
		/// <summary>
		/// True in any of the four big-attack states; Update then skips the backward drift.
		/// </summary>
		public bool CanCloseDistance()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return (currentState.fullPathHash == _stateAttackBig
				 || currentState.fullPathHash == _stateAttackBigReady
				 || currentState.fullPathHash == _stateAttackBigStay
				 || currentState.fullPathHash == _stateAttackBigFaint);
		}

		public bool IsBigAttackingBeforeShoot()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			// A narrow 0.2 to 0.25 slice of the big attack, before the 0.3 start of
			// IsBigAttackingInAvailable.
			return currentState.fullPathHash == _stateAttackBig && (0.2f <= currentState.normalizedTime && currentState.normalizedTime <= 0.25f);
		}

		public bool IsAvoiding()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateAvoid;
		}
		public bool IsStunning()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateStun;
		}
		public bool IsDodging()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateDodgeRight || currentState.fullPathHash == _stateDodgeLeft;
		}
		public bool IsCollapsing()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateCollapse;
		}

		public bool IsGuarding()
		{
			AnimatorStateInfo currentState = m_anim.GetCurrentAnimatorStateInfo(m_baseLayerIndex);
			return currentState.fullPathHash == _stateGuard;
		}

		public bool IsSpecialAttack()
		{
			return _nowSpecialInputTime;
		}

		public void PlayDodgeSound()
		{
			m_seMgr.PlayDodge();
		}

		/// <summary>
		/// Required by RecieveInterface; receiving does nothing here.
		/// </summary>
		public void OnRecieve()
		{
		}
	}
}
