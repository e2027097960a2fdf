/*
 * Drives a stamina gauge held in a UI Slider on the same object. Other scripts set, add to,
 * subtract from and query the value, and a coroutine refills it over time. Awake must run before
 * Init or any value call, because it fetches the Slider. Update shows the gauge text only while
 * the value sits exactly at minValue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EvroRex
{
	public class StunManager : MonoBehaviour
	{
		//==============================================
		//	editor parameters
		//==============================================
		public bool autoHealing;
		/// <summary>
		/// Amount added on each 0.1 s tick of real time: the default 1.0 gives 10 points per second
		/// while autoHealing is true.
		/// </summary>
		[SerializeField] private float m_healingPower = 1.0f;				//回復力
		
		//==============================================
		//	references
		//==============================================
		[SerializeField] private Text m_textGuage;							//スタミナゲージのテキスト
		[SerializeField] private SoundEffectManager m_seMgr;				//効果音管理者

		//==============================================
		//	variables
		//==============================================
		private Slider m_stunSlider;										//スタミナゲージ
		private bool m_isSoundRinged = false;								//効果音は鳴らしたか
		
		//==============================================
		//	builtin methods
		//==============================================
		/// <summary>
		/// 初期化
		/// </summary>
		private void Awake()
		{
			m_stunSlider = gameObject.GetComponent<Slider>();
		}

		private void Start()
		{
		}

		/// <summary>
		/// フレーム更新
		/// </summary>
		private void Update()
		{
			if (m_textGuage != null) {
				// The text appears only at exact equality with minValue, for example 0 on a
				// default slider.
				m_textGuage.enabled = (m_stunSlider.value == m_stunSlider.minValue);
			}

			//　硬直時の演出
			if (m_stunSlider.value <= m_stunSlider.minValue) {
				// Set on the first frame at or below minValue and cleared once the value rises
				// again, so it marks each entry into the empty state.
				if (!m_isSoundRinged) {
					m_isSoundRinged = true;
				}
			} else {
				m_isSoundRinged = false;
			}
		}
		
		//==============================================
		//	custom methods
		//==============================================
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="maxVal">スタミナの最大値</param>
		public void Init(float maxVal)
		{
			m_stunSlider.maxValue = maxVal;
			// Fills the gauge to full. The Slider keeps its value within minValue..maxValue, so
			// later Increase and Decrease calls stop at the ends.
			m_stunSlider.value = m_stunSlider.maxValue;
		}

		public void SetStunInfomation(string msg)
		{
			m_textGuage.text = msg;
		}
		
		/// <summary>
		/// 自動回復量をセット
		/// </summary>
		/// <param name="val">Value.</param>
		public void SetAutoHealingValue(float val)
		{
			m_healingPower = val;
		}

		/// <summary>
		/// スタミナ回復スタート
		/// </summary>
		public void StartAutoHealing()
		{
			// Each call starts another coroutine, and two running loops heal twice as fast.
			StartCoroutine(AutoHealingStunValue());
		}

		public void SetStunValue(float val)
		{
			m_stunSlider.value = val;
		}

		/// <summary>
		/// スタミナ量を増やす
		/// </summary>
		/// <param name="val"></param>
		public void IncreaseStunValue(float val)
		{
			m_stunSlider.value += val;
		}

		/// <summary>
		/// スタミナ量を減らす
		/// </summary>
		/// <param name="val"></param>
		public void DecreaseStunValue(float val)
		{
			m_stunSlider.value -= val;
		}
		
		/// <returns>The stun point.</returns>
		public float GetStunValue()
		{
			return m_stunSlider.value;
		}

		/// <returns><c>true</c>, if can use was stuned, <c>false</c> otherwise.</returns>
		/// <param name="necessaryStamina">必要スタミナ量</param>
		public bool CanUseIt (float necessaryStamina)
		{
			// Equality passes: needing 30 with exactly 30 left returns true.
			return necessaryStamina <= m_stunSlider.value;
		}

		/// <summary>
		/// スタミナ回復
		/// </summary>
		/// <returns></returns>
		private IEnumerator AutoHealingStunValue()
		{
			// The loop ends once GamePlayManager.NowPlaying is false. autoHealing is checked on
			// every tick, so clearing it pauses healing without ending the coroutine.
			while (GamePlayManager.NowPlaying) {
				if (autoHealing) {
					m_stunSlider.value += m_healingPower;
				}
				// The realtime wait ignores Time.timeScale, so healing keeps its pace in slow
				// motion.
				yield return new WaitForSecondsRealtime(0.1f);
			}
		}
	}
}
