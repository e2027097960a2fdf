/*
 * Runs the computer opponent's decisions as Unity coroutines. Play_AI_Action reads the level from
 * GamePlayManager.NowAILevel and starts the loop mapped to it. Each pass of a loop reads the
 * target's input flags and states, then acts through the EvroRexAction on this object and waits a
 * fixed or random time. The level lives in a static field that every instance shares, and
 * NextAILevel advances it and writes it back to GamePlayManager. Start has to run before the first
 * loop pass, because the loops use the two EvroRexAction references it fills.
 */
using UnityEngine;
using System.Collections;
using EvroRex;

namespace EvroRex
{
	/// <summary>
	/// Drives the computer opponent. Each difficulty runs one endless coroutine that reads the
	/// target's state on every pass and answers with attacks, guards or dodges. It needs a
	/// EvroRexAction on this object and one on the object tagged Player1.
	/// </summary>
	public class EvroRexAI : MonoBehaviour, IEvroRexAI
	{
		// ---------------- EvroRexAI変数 ----------------
		public AI_LEVEL LEVEL;

		// AIのEvroRexActionから見たTargetのEvroRexAction
		protected EvroRexAction m_targetSumoAct;

		// AIのEvroRexActionの アタッチ先
		protected EvroRexAction m_AI_SumoAct;

		// AI補助用のコルーチン
		protected IEnumerator m_IE_Wait4Guard;
		/// <summary>
		/// Created fresh each time it is run with StartCoroutine, when the target attacks.
		/// </summary>
		protected IEnumerator m_IE_Wait4Dodge;

		// ---------------- EvroRexAI定数 ----------------
		public enum AI_LEVEL {
			Level0, Level1, Level2, Level3, Level4, Level5, Level6,
			LevelSister_Casual, LevelSister_Bikini,
			LevelUnityMask, LevelUnityMaskSuper,
			Level1_Girl_Casual_1, Level1_Girl_Casual_2, Level1_Girl_Casual_3,
			Level2_Girl_Rock_1, Level2_Girl_Rock_2, Level3_SuperGirl, Level4_HyperGirl,
			Level4_LadyKnight, Level4_Amazoness, Level5_SpecialForce, Level5_GardianOfEarth
		}
		// 敵キャラのAIレベル
		public static AI_LEVEL m_This_AI_LEVEL = 0;

		// ---------------- UNITY関数 ----------------
		void Start()
		{
			// ターゲットのEvroRexActを見つける
			m_targetSumoAct = GameObject.FindGameObjectWithTag("Player1").GetComponent<EvroRexAction>();
			m_This_AI_LEVEL = LEVEL;
			m_AI_SumoAct = GetComponent<EvroRexAction>();

			// アプリ再起動後も、同アプリ起動中なら現在のステージ数のAIレベルを取得
			m_This_AI_LEVEL = GamePlayManager.NowAILevel;
		}

		// Update is called once per frame
		void Update()
		{

		}

		// ---------------- メンバ関数 ----------------
		// 次のAIレベルへ
		public static void NextAILevel()
		{
			// Switches on the stored GamePlayManager.NowAILevel, not on m_This_AI_LEVEL. Level1 to
			// Level4 step up by one and Level5 stays at Level5. Every other value, including
			// Level0, Level6 and the named character levels, restarts at Level1; for example
			// Level3_SuperGirl goes to Level1, not Level4.
			switch(GamePlayManager.NowAILevel) {
			case AI_LEVEL.Level1: m_This_AI_LEVEL = AI_LEVEL.Level2; break;
			case AI_LEVEL.Level2: m_This_AI_LEVEL = AI_LEVEL.Level3; break;
			case AI_LEVEL.Level3: m_This_AI_LEVEL = AI_LEVEL.Level4; break;
			case AI_LEVEL.Level4: m_This_AI_LEVEL = AI_LEVEL.Level5; break;
			case AI_LEVEL.Level5: m_This_AI_LEVEL = AI_LEVEL.Level5; break;
			default: m_This_AI_LEVEL = AI_LEVEL.Level1; break;
			}
			// 今のAIレベルを記録しておく
			GamePlayManager.NowAILevel = m_This_AI_LEVEL;
		}

		private void SetClothLevel4()
		{
		}

		private void SetClothLevel5()
		{
		}

		// これから相対するレベルを参照したい場合に使用
		public AI_LEVEL GetNowAILevel()
		{
			// This field is static, so every EvroRexAI instance returns the same level.
			return m_This_AI_LEVEL;
		}

		// ステータス画面上もしくは、敵のコントロール毎に
		// 自由自在に難易度を変動させる
		public void SET_AI_LEVEL1() { m_This_AI_LEVEL = AI_LEVEL.Level1; }
		/// <summary>
		/// Like SET_AI_LEVEL1, these change only the shared static field, not
		/// GamePlayManager.NowAILevel, and Play_AI_Action reloads the field from NowAILevel when it
		/// runs.
		/// </summary>
		public void SET_AI_LEVEL2() { m_This_AI_LEVEL = AI_LEVEL.Level2; }
		public void SET_AI_LEVEL3() { m_This_AI_LEVEL = AI_LEVEL.Level3; }
		public void SET_AI_LEVEL4() { m_This_AI_LEVEL = AI_LEVEL.Level4; }
		public void SET_AI_LEVEL5() { m_This_AI_LEVEL = AI_LEVEL.Level5; }

		// -------- AI 動作のスタート --------
		public void Play_AI_Action()
		{
			// Reloading here makes the chosen loop follow the level GamePlayManager holds at call
			// time, whatever Start or the SET_AI_LEVEL methods stored before.
			m_This_AI_LEVEL = GamePlayManager.NowAILevel;
			// Each call starts another endless coroutine, and nothing in this class stops one, so
			// it runs until the object is deactivated or destroyed.
			switch (m_This_AI_LEVEL) {
			// ----------------------
			case AI_LEVEL.Level1: // 強さは同じ
			case AI_LEVEL.Level1_Girl_Casual_1: 
			case AI_LEVEL.Level1_Girl_Casual_2: 
			case AI_LEVEL.Level1_Girl_Casual_3: 
				StartCoroutine(AI_Level1());
				break;

			// ----------------------
			case AI_LEVEL.Level2: // 強さは同じ
			case AI_LEVEL.Level2_Girl_Rock_1: 
			case AI_LEVEL.Level2_Girl_Rock_2: 
				StartCoroutine(AI_Level2());
				break;

			// ----------------------
			case AI_LEVEL.Level3: // 強さは同じ
			case AI_LEVEL.Level3_SuperGirl: 
				StartCoroutine(AI_Level3());
				break;

			// ----------------------
			case AI_LEVEL.Level4: // 強さは同じ
			case AI_LEVEL.Level4_HyperGirl: 
			case AI_LEVEL.Level4_LadyKnight: 
			case AI_LEVEL.Level4_Amazoness: 
				StartCoroutine(AI_Level4());
				break;

			// ----------------------
			case AI_LEVEL.LevelSister_Casual:
				// LevelSister_Casual shares the Level4 loop, though it is grouped apart from the
				// Level4 characters.
				StartCoroutine(AI_Level4());
				break;

			// ----------------------
			case AI_LEVEL.Level5: // 強さは同じ
			case AI_LEVEL.Level5_SpecialForce: 
			case AI_LEVEL.Level5_GardianOfEarth: 
				StartCoroutine(AI_Level5());
				break;

			// ----------------------
			case AI_LEVEL.LevelSister_Bikini: // 強さは同じ
			case AI_LEVEL.LevelUnityMask: 
			case AI_LEVEL.LevelUnityMaskSuper: 
				StartCoroutine(AI_Level5());
				break;

			// Level0, Level6 and any value not listed above land here and get the Level1 loop.
			default:
				StartCoroutine(AI_Level1());
				break;
			}
		} // Play_AI_Action

		/// <summary>
		/// Fires HipAttack(0) every 1.5 to 2.5 s, because the float overload of Random.Range
		/// includes both ends. It ignores NowPlaying and the target's state.
		/// </summary>
		IEnumerator AI_Level0()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			while (true) {
				// 1.5～2.5秒間隔でアタック
				yield return new WaitForSeconds(Random.Range(1.5f, 2.5f));
				m_AI_SumoAct.HipAttack(0);
			}
		} // AI_Level0

		/// <summary>
		/// Waits 0.5–1.0 s, then rolls rnd from 1 to 6, because the int overload excludes its upper
		/// bound. Against an idle target, rolls 1–3 use HipAttack(0) with a 1.5 or 1.25 s pause,
		/// 4–5 try the big attack, and 6 attacks with a 0.9 s pause. Otherwise it answers the
		/// target's big attack input with HipAttack(450). It guards an attack input only while its
		/// own big attack is unavailable.
		/// </summary>
		IEnumerator AI_Level1()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			while (true) {
				// 試合中?
				if (!GamePlayManager.NowPlaying) {
					// While no match is running, the loop sleeps in 1 s steps and skips the roll,
					// so no action fires between rounds; every loop below does the same.
					yield return new WaitForSeconds(1.0f);
					continue;
				}

				// 「待ち」の時間
				yield return new WaitForSeconds(Random.Range(0.5f, 1.0f));
				int rnd = Random.Range(1, 7);

				// ターゲットキャラが待機中?
				if (m_targetSumoAct.IsIdling()) {
					if (1 <= rnd && rnd <= 2) { // アタック
						m_AI_SumoAct.HipAttack(0);
						yield return new WaitForSeconds(1.5f);

					} else if (rnd == 3) { // アタック
						m_AI_SumoAct.HipAttack(0);
						yield return new WaitForSeconds(1.25f);

					} else if (4 <= rnd && rnd <= 5) { // ビッグアタック
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.8f);

					} else {
						m_AI_SumoAct.HipAttack(0);
						yield return new WaitForSeconds(0.9f);
					}

				} else if (m_targetSumoAct.HandlingInput_AttackBig) {
					// ビッグアタック中?
					m_AI_SumoAct.HipAttack(450);
					yield return new WaitForSeconds(1.0f);

				} else if (m_targetSumoAct.HandlingInput_Attack &&
					!m_AI_SumoAct.CanHipAttackBig()) {
					// ビッグアタック出来ない状態中に
					// ターゲットキャラがアタックを仕掛けてきたら、ガードよう
					m_AI_SumoAct.HipGuardON();
					// A finished iterator cannot be replayed, so a fresh WaitForGuard is assigned
					// and run each time. It holds the guard about 0.8 s and drops it itself before
					// GuardOff runs here.
					yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
					GuardOff();

				} else {
					// ターゲットキャラがその他の状態なら、アタック
					m_AI_SumoAct.HipAttack(450);
					yield return new WaitForSeconds(1.0f); // wait
				}
			} // while (true)
		} // AI_Level1

		/// <summary>
		/// Rolls rnd from 1 to 4 each pass with no pre-wait, so the pace comes only from the
		/// per-branch waits. Idle-target cases come first. For a target that is not idle, a guard
		/// state gets a 0.1 s recheck. For example, a big attack input with rnd 2–4 (three chances
		/// in four) counters, and rnd 1 waits in WaitForDodge.
		/// </summary>
		IEnumerator AI_Level2()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			while (true) {
				// 試合中?
				if (!GamePlayManager.NowPlaying) {
					yield return new WaitForSeconds(1.0f);
					continue;
				}

				int rnd = Random.Range(1, 5);

				// ターゲットキャラが待機中?
				if (m_targetSumoAct.IsIdling()) {
					if (m_targetSumoAct.HandlingInput_AttackBig) {
						// ビッグアタック
						if (2 <= rnd) {
							HipAttackBig_OR_Attack();
							yield return new WaitForSeconds(0.7f);
						} else {
							// wait 回避行動
							yield return StartCoroutine(m_IE_Wait4Dodge = WaitForDodge());
						}

					} else if (m_targetSumoAct.HandlingInput_Attack) {
						// Only rnd 4 counters at once. Otherwise it guards when CanGuard allows
						// and its big attack is not ready, and it counters in any other case.
						if (4 <= rnd) {
							HipAttackBig_OR_Attack();
							yield return new WaitForSeconds(0.7f);

						} else if (m_AI_SumoAct.CanGuard() &&
							!m_AI_SumoAct.CanHipAttackBig()) {
							// ビッグアタック出来ない状態中に
							// ターゲットキャラがアタックを仕掛けてきたら、ガードよう
							m_AI_SumoAct.HipGuardON();
							yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
							GuardOff();

						} else {
							HipAttackBig_OR_Attack();
							yield return new WaitForSeconds(0.7f);
						}

					} else if (m_targetSumoAct.HandlingInput_Guard) {
						// Against a guard input it spends the big attack only when it is ready,
						// and otherwise just waits 0.85 s.
						if (m_AI_SumoAct.CanHipAttackBig()) {
							HipAttackBig_OR_Attack();
						}
						yield return new WaitForSeconds(0.85f); // wait

					} else {
						// rnd 4 tries the big attack, 2–3 use HipAttack(500), and 1 does nothing
						// before the wait.
						if (4 <= rnd) {
							HipAttackBig_OR_Attack();
						} else if (2 <= rnd) {
							m_AI_SumoAct.HipAttack(500);
						}
						yield return new WaitForSeconds(0.75f); // wait
					}

				} else if (m_targetSumoAct.IsGuarding()) {
					// ターゲットキャラがガード状態
					yield return new WaitForSeconds(0.1f);

				} else if (m_targetSumoAct.HandlingInput_AttackBig) {
					// ビッグアタック
					if (2 <= rnd) {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.8f);
					} else {
					// wait 回避行動
						yield return StartCoroutine(m_IE_Wait4Dodge = WaitForDodge());
					}

				} else if (m_targetSumoAct.HandlingInput_Attack) {
					// Guards on rnd 3–4 when CanGuard allows; a roll of 1–2, or a guard CanGuard
					// blocks, counters instead.
					if (m_AI_SumoAct.CanGuard() && 3 <= rnd) {
						m_AI_SumoAct.HipGuardON();
						yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
						GuardOff();

					} else {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.75f);
					 }

				} else if (m_targetSumoAct.HandlingInput_Guard) {
					HipAttackBig_OR_Attack();
					yield return new WaitForSeconds(1.0f);

				} else {
					if (4 <= rnd) {
						HipAttackBig_OR_Attack();
					} else if (2 <= rnd) {
						m_AI_SumoAct.HipAttack(400);
					}
					yield return new WaitForSeconds(1.0f); // wait
				}
			} // while (true)
		} // AI_Level2

		/// <summary>
		/// Same decision tree as AI_Level2, with mostly shorter pauses and shifted thresholds.
		/// Against an idle target's big attack only rnd 3–4 counters, and with no input rnd 3–4
		/// tries the big attack instead of rnd 4 alone.
		/// </summary>
		IEnumerator AI_Level3()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			while (true) {
				// 試合中?
				if (!GamePlayManager.NowPlaying) {
					yield return new WaitForSeconds(1.0f);
					continue;
				}

				int rnd = Random.Range(1, 5);

				// ターゲットキャラが待機中?
				if (m_targetSumoAct.IsIdling()) {
					if (m_targetSumoAct.HandlingInput_AttackBig) {
						// ビッグアタック
						if (3 <= rnd) {
							HipAttackBig_OR_Attack();
							yield return new WaitForSeconds(0.7f);
						} else {
							// wait 回避行動
							yield return StartCoroutine(m_IE_Wait4Dodge = WaitForDodge());
						}

					} else if (m_targetSumoAct.HandlingInput_Attack) {
						if (4 <= rnd) {
							HipAttackBig_OR_Attack();
							yield return new WaitForSeconds(0.5f);

						} else if (m_AI_SumoAct.CanGuard() &&
							!m_AI_SumoAct.CanHipAttackBig()) {
							// ビッグアタック出来ない状態中に
							// ターゲットキャラがアタックを仕掛けてきたら、ガードよう
							m_AI_SumoAct.HipGuardON();
							yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
							GuardOff();

						} else {
							HipAttackBig_OR_Attack();
							yield return new WaitForSeconds(0.5f);
						}

					} else if (m_targetSumoAct.HandlingInput_Guard) {
						if (m_AI_SumoAct.CanHipAttackBig()) {
							HipAttackBig_OR_Attack();
						}
						yield return new WaitForSeconds(0.8f); // wait

					} else {
						if (3 <= rnd) {
							HipAttackBig_OR_Attack();
						} else if (2 <= rnd) {
							m_AI_SumoAct.HipAttack(500);
						}
						yield return new WaitForSeconds(0.75f); // wait
					}

				} else if (m_targetSumoAct.IsGuarding()) {
					// ターゲットキャラがガード状態
					yield return new WaitForSeconds(0.1f);

				} else if (m_targetSumoAct.HandlingInput_AttackBig) {
					// ビッグアタック
					if (2 <= rnd) {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.7f);
					} else {
					// wait 回避行動
						yield return StartCoroutine(m_IE_Wait4Dodge = WaitForDodge());
					}

				} else if (m_targetSumoAct.HandlingInput_Attack) {
					if (m_AI_SumoAct.CanGuard() && 3 <= rnd) {
						m_AI_SumoAct.HipGuardON();
						yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
						GuardOff();

					} else {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.65f);
					 }

				} else if (m_targetSumoAct.HandlingInput_Guard) {
					HipAttackBig_OR_Attack();
					yield return new WaitForSeconds(0.8f);

				} else {
					if (3 <= rnd) {
						HipAttackBig_OR_Attack();
					} else if (2 <= rnd) {
						m_AI_SumoAct.HipAttack(500);
					}
					yield return new WaitForSeconds(0.9f); // wait
				}
			} // while (true)
		} // AI_Level3

		/// <summary>
		/// Never checks IsIdling. It tests the target in a fixed order: guarding, stunned, big
		/// attack input, attack input, guard input, then anything else. A big attack input always
		/// goes to WaitForDodge. With no input, rnd 5–6 try the big attack, 3–4 use the faint
		/// helper, 2 uses HipAttack(550), and 1 only waits.
		/// </summary>
		IEnumerator AI_Level4()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			while (true) {
				// 試合中?
				if (!GamePlayManager.NowPlaying) {
					yield return new WaitForSeconds(1.0f);
					continue;
				}

				int rnd = Random.Range(1, 7);

				if (m_targetSumoAct.IsGuarding()) {
					Debug.Log("[ガード状態を検知]");
					// ターゲットキャラがガード中
					yield return new WaitForSeconds(0.1f);

				} else if (m_targetSumoAct.IsStunning()) {
					Debug.Log("[スタン中を検知]");
					HipAttackBig_OR_Attack();
					yield return new WaitForSeconds(0.7f);

				} else if (m_targetSumoAct.HandlingInput_AttackBig) {
					Debug.Log("[ビッグアタック検知]");
					yield return StartCoroutine(m_IE_Wait4Dodge = WaitForDodge());

				} else if (m_targetSumoAct.HandlingInput_Attack) {
					Debug.Log("[アタック検知]");
					// Guards on rnd 3–6 (four chances in six) when CanGuard allows, and otherwise
					// counters and waits 0.85 s.
					if (m_AI_SumoAct.CanGuard() && 3 <= rnd) {
						m_AI_SumoAct.HipGuardON();
						yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
						GuardOff();
					} else {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.85f);
					}

				} else if (m_targetSumoAct.HandlingInput_Guard) {
					Debug.Log("[ガード検知]");
					// The faint helper takes 1.0 s when its big attack fires and no time
					// otherwise, so this branch pauses 2.7 s or 1.7 s in total.
					yield return StartCoroutine(HipAttackBig_OR_Attack_WithFaint());
					yield return new WaitForSeconds(1.7f);

				} else {
					Debug.Log("[その他検知]");
					if (5 <= rnd) {
						HipAttackBig_OR_Attack();
					} else if (3 <= rnd) {
						yield return StartCoroutine(HipAttackBig_OR_Attack_WithFaint());
					} else if (2 <= rnd) {
						m_AI_SumoAct.HipAttack(550);
					}
					yield return new WaitForSeconds(0.6f);
				}
			} // while (true)
		} // AI_Level4

		/// <summary>
		/// Checks inputs before states. A big attack input always dodges, and an attack input
		/// counters on rnd 4–6, or else guards when it can. A guard input meets the faint helper
		/// only if the big attack is ready. A stunned target is hit at once. Otherwise rnd 4–6 runs
		/// the faint helper, 3 tries the big attack, and 1–2 use HipAttack(500).
		/// </summary>
		IEnumerator AI_Level5()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			while (true) {
				// 試合中?
				if (!GamePlayManager.NowPlaying) {
					yield return new WaitForSeconds(1.0f);
					continue;
				}

				int rnd = Random.Range(1, 7);

				if (m_targetSumoAct.HandlingInput_AttackBig) {
					yield return StartCoroutine(m_IE_Wait4Dodge = WaitForDodge());

				} else if (m_targetSumoAct.HandlingInput_Attack) {
					if (4 <= rnd) {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.65f);
					} else if (m_AI_SumoAct.CanGuard()) {
						m_AI_SumoAct.HipGuardON();
						yield return StartCoroutine(m_IE_Wait4Guard = WaitForGuard());
						GuardOff();
					} else {
						HipAttackBig_OR_Attack();
						yield return new WaitForSeconds(0.6f);
					}

				} else if (m_targetSumoAct.HandlingInput_Guard) {
					if (m_AI_SumoAct.CanHipAttackBig()) {
						yield return StartCoroutine(HipAttackBig_OR_Attack_WithFaint());
						 yield return new WaitForSeconds(1.75f);
					} else {
						yield return new WaitForSeconds(0.75f);
					}

				} else if (m_targetSumoAct.IsStunning()) {
					HipAttackBig_OR_Attack();
					yield return new WaitForSeconds(0.7f);

				} else if (4 <= rnd) {
					// No wait follows, so on the helper's HipAttack(0) path the next pass comes
					// almost at once.
					yield return StartCoroutine(HipAttackBig_OR_Attack_WithFaint());

				} else if (3 <= rnd) {
					HipAttackBig_OR_Attack();
					yield return new WaitForSeconds(0.7f);

				} else {
					m_AI_SumoAct.HipAttack(500);
					yield return new WaitForSeconds(0.75f);
				}
			} // while (true)
		} // AI_Level5


		// ガード動作停止
		public void GuardOff()
		{
			Debug.Log("GuardOff");
			m_AI_SumoAct.HipGuardOFF();
		}

		// ガード中の間を設定
		protected IEnumerator WaitForGuard()
		{
			// The guard lasts 0.8 s, after which this coroutine drops it itself.
			yield return new WaitForSeconds(0.8f);
			GuardOff();
		}

		// 回避動作を行う間を設定
		protected IEnumerator WaitForDodge()
		{
			// time is when the wait began, so without a big attack the loop gives up 1.5 seconds
			// later, however long each pass takes.
			float time = Time.time;
			// Each pass waits two 0.01 s steps, and each of these lasts at least one frame, so
			// IsBigAttackingReady is polled about every two frames.
			while (true) {
				yield return new WaitForSeconds(0.01f);

				// ターゲットキャラがビッグアタック中?
				if (m_targetSumoAct.IsBigAttackingReady()) {
					// wait / 回避
					yield return new WaitForSeconds(0.24f);
					// Waits 0.24 s after spotting the big attack before dodging right, then 1.0 s
					// more, so a dodge keeps the caller busy about 1.25 s past detection.
					m_AI_SumoAct.HipDodgeRight();
					// wait
					yield return new WaitForSeconds(1.0f);
					break;
				} else {
					// ビッグアタックではない場合なら、
					// 最大1.50秒の間で回避を待つ
					if (1.50f <= Time.time - time) {
						break;
					}
				}


				yield return new WaitForSeconds(0.01f);
			} // while
		} // WaitForDodge

		// ビッグアタック or アタック を リリースする関数
		protected void HipAttackBig_OR_Attack()
		{
			// Prefers the big attack whenever CanHipAttackBig allows it, so every call makes at
			// least a HipAttack(0).
			if (m_AI_SumoAct.CanHipAttackBig()) {
				m_AI_SumoAct.HipAttackBig();
			} else {
				m_AI_SumoAct.HipAttack(0);
			}
		} // HipAttackBig_OR_Attack

		// ビッグアタック(ふらつきあり) or アタック を リリースする関数
		private IEnumerator HipAttackBig_OR_Attack_WithFaint()
		{
			if (m_AI_SumoAct.CanHipAttackBig()) {
				// Random.Range(0, 10) gives 0–9, so 2–9 (eight chances in ten) choose the faint
				// big attack and 0–1 the plain one.
				if (2 <= Random.Range(0,10)) {
					HipAttackBigWithFaint();
				} else {
					m_AI_SumoAct.HipAttackBig();
				}
				// Only the big attack path waits 1.0 s; the HipAttack(0) fallback ends at once, so
				// callers that yield on this get no pause from it.
				yield return new WaitForSeconds(1.0f);

			} else {
				m_AI_SumoAct.HipAttack(0);
			}
		} // HipAttackBig_OR_Attack_WithFaint



		// ふらつきあり ビッグアタック
		protected void HipAttackBigWithFaint()
		{
			m_AI_SumoAct.HipAttackBigWithFaint();
		}
	} // class
} // namespace
