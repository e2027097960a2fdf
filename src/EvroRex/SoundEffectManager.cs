/*
 * Holds the sound-effect clips assigned in the inspector and plays each one through the single
 * AudioSource on the same object. Most methods call PlayOneShot with a fixed volume scale per
 * clip, so the sounds overlap rather than cut each other off. PlayAudienceVoiceSuperPlay instead
 * sets the source's own clip and plays it. The audience methods use the numbered clips out of
 * order: GameStart plays clip 3, Big plays the unnumbered one, Small plays 4 and SuperPlay plays
 * 2.
 */
using UnityEngine;

namespace EvroRex {
	public class SoundEffectManager : MonoBehaviour {

		[SerializeField]
		AudioClip m_attack;
		[SerializeField]
		AudioClip m_attackMax;
		[SerializeField]
		AudioClip m_attackSwing;
		[SerializeField]
		AudioClip m_attackBigReady;
		[SerializeField]
		AudioClip m_attackBig;
		[SerializeField]
		AudioClip m_attackCounter;
		[SerializeField]
		AudioClip m_dodge;
		[SerializeField]
		AudioClip m_attackBigMovement;
		[SerializeField]
		AudioClip m_guard;
		[SerializeField]
		AudioClip m_splash;
		[SerializeField]
		AudioClip m_guageMax;
		[SerializeField]
		AudioClip m_pinch;
		[SerializeField]
		AudioClip m_error;
		[SerializeField]
		AudioClip m_audienceVoice;
		[SerializeField]
		AudioClip m_audienceVoice2;
		[SerializeField]
		AudioClip m_audienceVoice3;
		[SerializeField]
		AudioClip m_audienceVoice4;
		[SerializeField]
		AudioClip m_win;
		[SerializeField]
		AudioClip m_champion;
		[SerializeField]
		AudioClip m_loose;
		AudioSource m_audio;

		// Use this for initialization
		void Awake () {
			// Every Play method goes through this cached source, so the object needs an
			// AudioSource component.
			m_audio = gameObject.GetComponent<AudioSource> ();
		}
		void Start () {
		}

		// Update is called once per frame
		void Update () {
		}

		public void PlayAttack() {
			m_audio.PlayOneShot (m_attack, 0.8f);
		}
		public void PlayAttackMax() {
			m_audio.PlayOneShot (m_attackMax, 1f);
		}
		public void PlayAttackBigReady() {
			// A volume scale above 1, as here and in the louder methods below, multiplies the
			// source's volume, so these clips play louder than the source setting.
			m_audio.PlayOneShot (m_attackBigReady, 1.5f);
		}
		public void PlayAttackBig() {
			m_audio.PlayOneShot (m_attackBig, 2f);
		}
		public void PlayAttackCounter() {
			m_audio.PlayOneShot (m_attackCounter, 2f);
		}
		public void PlayAttackBigMovement() {
			m_audio.PlayOneShot (m_attackBigMovement, 1f);
		}
		public void PlayAttackSwing() {
			m_audio.PlayOneShot (m_attackSwing, 1f);
		}
		public void PlayDodge() {
			m_audio.PlayOneShot (m_dodge, 1f);
		}
		public void PlayGuard() {
			m_audio.PlayOneShot (m_guard, 1f);
		}
		public void PlaySplash() {
			m_audio.PlayOneShot (m_splash, 1f);
		}
		public void PlayGuageMax() {
			m_audio.PlayOneShot (m_guageMax, 1f);
		}
		public void PlayPinch() {
			m_audio.PlayOneShot (m_pinch, 1f);
		}
		public void PlayError() {
			m_audio.PlayOneShot (m_error, 1f);
		}
		public void PlayAudienceVoiceGameStart() {
			m_audio.PlayOneShot (m_audienceVoice3, 0.7f);
		}
		public void PlayAudienceVoiceBig() {
			m_audio.PlayOneShot (m_audienceVoice, 0.9f);
		}
		public void PlayAudienceVoiceSmall() {
			m_audio.PlayOneShot (m_audienceVoice4, 1.5f);
		}
		public void PlayAudienceVoiceSuperPlay() {
			// Play restarts the source's main clip from the beginning each time it is called.
			// One-shot sounds already playing carry on.
			m_audio.clip = m_audienceVoice2;
			m_audio.Play ();
		}
		public void PlayChampion() {
			m_audio.PlayOneShot(m_champion, 1.4f);
		}
		public void PlayWin() {
			m_audio.PlayOneShot (m_win, 1f);
		}
		public void PlayLoose() {
			m_audio.PlayOneShot (m_loose, 1.5f);
		}
	}
}
