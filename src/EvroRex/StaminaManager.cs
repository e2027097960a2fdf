/*
 * Keeps stamina as the value of the Slider on the same object. Each frame, Update shows the gauge
 * text only while the slider is full, and plays the gauge-full sound once each time it fills.
 * Other code spends and checks stamina through the increase, decrease and CanUseIt methods.
 * StartAutoHealing runs a loop that refills stamina during play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EvroRex {
	public class StaminaManager : MonoBehaviour {
		public bool autoHealing;

		[SerializeField]
		Text m_textGuage;
		[SerializeField]
		SoundEffectManager m_seMgr;

		[SerializeField]
		float m_healingPower = 1.0f;	// 1 frame 0.1 sec ごとの回復量
		Slider m_staminaSlider;
		bool m_isSoundRinged;

		// Use this for initialization
		void Awake () {
			m_staminaSlider = gameObject.GetComponent<Slider> ();
		}
		void Start () {
		}

		// Update is called once per frame
		void Update () {
			if (m_textGuage != null) {
				m_textGuage.enabled = m_staminaSlider.value == m_staminaSlider.maxValue;
			}
			// The flag makes the sound play once per fill. It clears as soon as the value drops
			// below the maximum.
			if (m_staminaSlider.value == m_staminaSlider.maxValue) {
				if (!m_isSoundRinged) {
					m_isSoundRinged = true;
					m_seMgr.PlayGuageMax ();
				}
			} else {
				m_isSoundRinged = false;
			}
		}

		public void Init () {
			m_staminaSlider.value = 10;
		}

		public void SetAutoHealingValue(float val) {
			m_healingPower = val;
		}
		public void StartAutoHealing() {
			// Each call starts its own loop, so two calls add m_healingPower twice per tick.
			StartCoroutine (AutoHealingStamina ());
		}

		public void IncreaseStamina(float val) {
			m_staminaSlider.value += val;
		}
		public void DecreaseStamina(float val) {
			m_staminaSlider.value -= val;
		}

		public float GetStamina() {
			return m_staminaSlider.value;
		}

		public bool CanUseIt(float necessaryStamina) {
			return necessaryStamina <= m_staminaSlider.value;
		}

		// スタミナ回復処理
		IEnumerator AutoHealingStamina() {
			// 自動回復はゲーム中のみ発動する
			while (GamePlayManager.NowPlaying) {
				// 投げ演出中は回復禁止
				if (autoHealing && !GamePlayManager.NowPausing) {
					m_staminaSlider.value += m_healingPower;
				}
				// A realtime wait keeps healing at ten ticks per real second even while slow
				// motion changes timeScale. With a power of 1, that gives 10 stamina per second.
				yield return new WaitForSecondsRealtime(0.1f);
			}
		}
	}
}
