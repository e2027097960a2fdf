/*
 * Picks one random action per call and schedules itself again by name with Invoke 0.8 s later, so
 * a single call starts a cycle that repeats until the Invoke is cancelled.
 */
using UnityEngine;
using EvroRex;

namespace EvroRex
{
	/// <summary>
	/// ポンポンと叩く簡素なAIスクリプト
	/// </summary>
	public class EvroRexAI_Lv1 : EvroRexAI
	{
		void Start()
		{
		}

		// Update is called once per frame
		void Update ()
		{
		
		}

		public void AI_Action()
		{
			m_IE_Wait4Guard = WaitForGuard();
			m_IE_Wait4Dodge = WaitForDodge();

			// Random.Range(1, 6) yields 1–5, so each case gets one chance in five and the default
			// is never reached.
			switch (Random.Range(1, 6)) {
			case 1: // アタック
				m_AI_SumoAct.HipAttack(0);
				break;

			case 2: 
				m_AI_SumoAct.HipAttackBigWithFaint();
				break;

			case 3: 
				HipAttackBig_OR_Attack();
				break;

			case 4: 
				HipAttackBig_OR_Attack();
				break;

			case 5: // 回避行動
				m_AI_SumoAct.HipDodgeRight();
				break;

			default:
				break;
			}

			Invoke("AI_Action", 0.8f);
		}

	} // class
} // namespace
