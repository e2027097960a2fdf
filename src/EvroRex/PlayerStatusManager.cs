/*
 * Tracks where a player is in the ring from trigger contacts. Start calls Init, which puts the
 * player on the dohyo. A FieldOut trigger marks the player as blown out, and a FieldOutLeft or
 * FieldOutRight tag records the side it left by. A Water-layer trigger marks the landing and plays
 * the splash through the SoundEffectManager that Awake looks up by name. Other code reads these
 * flags through the getter methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EvroRex {
	public class PlayerStatusManager : MonoBehaviour {

		SoundEffectManager m_seMgr;

		// Player の状態
		bool m_onDohyo;		// 土俵上状態か
		bool m_onWater;		// 着水状態
		bool m_onBlowing;	// 吹っ飛び中状態

		/// <summary>
		/// Field Out した時の選手の向き
		/// Gamemanager 側で参照し、土俵外ダメージの計算時に使用する
		/// </summary>
		bool m_outOfLeftSide;
		/// <summary>
		/// Only Init clears the two side flags, so both can be true if the player touches both
		/// sides before a reset.
		/// </summary>
		bool m_outOfRightSide;

		// Use this for initialization
		void Awake () {
			// Needs an object named EvroRexSoundEffectManager in the scene, or Awake throws.
			m_seMgr = GameObject.Find ("EvroRexSoundEffectManager").GetComponent<SoundEffectManager> ();
		}
		void Start () {
			Init ();
		}

		void Update () {
		}

		public void Init () {
			m_outOfLeftSide = false;
			m_outOfRightSide = false;
			m_onDohyo = true;		// 土俵上状態
			m_onWater = false;
			m_onBlowing = false;
		}

		public bool OnTheDohyo () {
			return m_onDohyo;
		}
		public bool OnTheBlowing () {
			return m_onBlowing;
		}
		public bool OnTheWater () {
			return m_onWater;
		}

		public bool IsOutOfLeftSide () {
			return m_outOfLeftSide;
		}
		public bool IsOutOfRightSide () {
			return m_outOfRightSide;
		}

		void OnCollisionEnter (Collision col) {
			
		}

		void OnTriggerEnter (Collider col) {
			// 吹っ飛び判定
			if (m_onDohyo && col.gameObject.tag == "FieldOut") {
				Debug.Log (gameObject.name + " ぶっ飛び場外！");

				m_onDohyo = false;
				m_onBlowing = true;
			}
			if (col.gameObject.tag == "FieldOutLeft") {
				m_outOfLeftSide = true;
			} else if (col.gameObject.tag == "FieldOutRight") {
				m_outOfRightSide = true;
			}

			// Special - 着水判定
			if (!m_onWater && col.gameObject.layer == LayerMask.NameToLayer ("Water")) {
				Debug.Log (gameObject.name + " 着水！");

				// A player already blown out by FieldOut has m_onDohyo false, so slow motion only
				// plays when it drops into the water straight from the dohyo.
				if (GamePlayManager.NowPlaying && m_onDohyo) {
					// Waits 0.1 scaled seconds, runs at 0.3 speed for 1.5 real seconds, then
					// returns to normal speed.
					StartCoroutine (SlowMotion (1.5f, 0.3f));
				}

				m_seMgr.PlaySplash ();

				m_onDohyo = false;
				m_onWater = true;
				m_onBlowing = false;
			}
		}

		void OnCollisionExit (Collision col) {
		}
		void OnCollisionStay (Collision col) {
		}

		/// <summary>
		/// 超スロー演出
		/// </summary>
		/// <param name="interval">いったん早く戻り始める時間</param>
		/// <param name="isZoomCamera">カメラをズームして近づける</param>
		IEnumerator SlowMotion (float interval, float timeScale = 0.2f, bool isZoomCamera = false) {
			// Slow モーションまでの猶予
			yield return new WaitForSeconds (0.1f);

			// Time.timeScale is global, so every scaled timer and every physics step in the scene
			// slows down, not just this player.
			Time.timeScale = timeScale;

			// Slow ゆっくり戻り始めるまでの時間
			yield return new WaitForSecondsRealtime (interval);

			// The scale is set to 1 rather than to its earlier value, which ends any other slow
			// motion that is still running.
			Time.timeScale = 1;
		}
	}
}
