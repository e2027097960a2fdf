/*
 * Plays the character's voice lines, each chosen from a clip array set in the inspector, through
 * the AudioSource on the same object. Each frame, Update sets the source volume to 1 or 0 from the
 * voice setting, so muted voices still play but cannot be heard. Every Play method first returns
 * if the source is missing or its array is empty. It then picks one clip at random and plays it as
 * a one-shot at full scale. PlayTouchDangerousVoice is the one exception: the caller picks the
 * clip by index.
 */
using UnityEngine;

public class ReiVoiceManager : MonoBehaviour {

	[SerializeField]
	AudioClip[] m_gameStartVoices;
	[SerializeField]
	AudioClip[] m_attackVoices;
	[SerializeField]
	AudioClip[] m_specialAttackVoices;
	[SerializeField]
	AudioClip[] m_guardVoices;
	[SerializeField]
	AudioClip[] m_dodgeVoices;
	[SerializeField]
	AudioClip[] m_damageVoices;
	[SerializeField]
	AudioClip[] m_stanVoices;
	[SerializeField]
	AudioClip[] m_winVoices;
	[SerializeField]
	AudioClip[] m_looseVoices;
	[SerializeField]
	AudioClip[] m_touchVoices;
	[SerializeField]
	AudioClip[] m_touchDangerousVoices;
	[SerializeField]
	AudioClip[] m_angryVoices;

	AudioSource m_audio;

	// Use this for initialization
	void Awake () {
		// If there is no AudioSource, m_audio stays null and the Play methods return without doing
		// anything.
		m_audio = gameObject.GetComponent<AudioSource> ();
	}
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// Because this runs every frame, a change to the voice setting takes effect on the next
		// frame.
		m_audio.volume = Common.StatusManager.IsVoiceEnable ? 1 : 0;
	}

	/// <summary>
	/// ゲーム開始に入った時の声
	/// </summary>
	public void PlayGameStartVoice () {
		// A null or empty array (a list left unassigned in the inspector) is skipped.
		if (m_audio == null || m_gameStartVoices == null || m_gameStartVoices.Length == 0) {
			return;
		}
		// The integer Random.Range never returns its upper bound, so with 3 clips the index is 0,
		// 1 or 2.
		m_audio.PlayOneShot (m_gameStartVoices [Random.Range (0, m_gameStartVoices.Length)], 1f);
	}

	/// <summary>
	/// アタックボタンを押したときプレイする
	/// </summary>
	public void PlayAttackVoice() {
		if (m_audio == null || m_attackVoices == null || m_attackVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_attackVoices [Random.Range (0, m_attackVoices.Length)], 1f);
	}

	/// <summary>
	/// スペシャルアタックボタンを押したときプレイする
	/// </summary>
	public void PlaySpecialAttackVoice() {
		if (m_audio == null || m_specialAttackVoices == null || m_specialAttackVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_specialAttackVoices [Random.Range (0, m_specialAttackVoices.Length)], 1f);
	}

	/// <summary>
	/// ガードボタンを押した時プレイする
	/// </summary>
	public void PlayGuardVoice() {
		if (m_audio == null || m_guardVoices == null || m_guardVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_guardVoices [Random.Range (0, m_guardVoices.Length)], 1f);
	}

	/// <summary>
	/// ダメージを受けたときプレイする
	/// </summary>
	public void PlayDamageVoice() {
		if (m_audio == null || m_damageVoices == null || m_damageVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_damageVoices [Random.Range (0, m_damageVoices.Length)], 1f);
	}

	/// <summary>
	/// 麗が Stan 状態になったときプレイする
	/// </summary>
	public void PlayStanVoice() {
		if (m_audio == null || m_stanVoices == null || m_stanVoices.Length == 0) {
			return;
		}
		// Same guard and random pick as the methods above.
		m_audio.PlayOneShot (m_stanVoices [Random.Range (0, m_stanVoices.Length)], 1f);
	}

	/// <summary>
	/// ドッジボタンを押した時プレイする
	/// </summary>
	public void PlayDodgeVoice() {
		if (m_audio == null || m_dodgeVoices == null || m_dodgeVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_dodgeVoices [Random.Range (0, m_dodgeVoices.Length)], 1f);
	}

	/// <summary>
	/// 勝利演出に入る前プレイする
	/// </summary>
	public void PlayWinVoice() {
		if (m_audio == null || m_winVoices == null || m_winVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_winVoices [Random.Range (0, m_winVoices.Length)], 1f);
	}

	/// <summary>
	/// 麗が土俵外に出されそうになった時プレイされる
	/// </summary>
	public void PlayLooseVoice() {
		if (m_audio == null || m_looseVoices == null || m_looseVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_looseVoices [Random.Range (0, m_looseVoices.Length)], 1f);
	}

	/// <summary>
	/// 通常の場外際
	/// </summary>
	public void PlayTouchVoice() {
		if (m_audio == null || m_touchVoices == null || m_touchVoices.Length == 0) {
			return;
		}
		m_audio.PlayOneShot (m_touchVoices [Random.Range (0, m_touchVoices.Length)], 1f);
	}
	public void PlayTouchDangerousVoice(int i) {
		if (m_audio == null || m_touchDangerousVoices == null || m_touchDangerousVoices.Length == 0) {
			return;
		}
		// An index at or past the end falls back to the first clip. For example, i = 5 with 3
		// clips plays clip 0.
		m_audio.PlayOneShot (m_touchDangerousVoices[i < m_touchDangerousVoices.Length ? i : 0], 1f);
	}

	/// <summary>
	/// 怒り状態
	/// </summary>
	public void PlayAngryVoice() {
		if (m_audio == null || m_angryVoices == null || m_angryVoices.Length == 0) {
			return;
		}
		// Uses the same guard and random pick as the other voice methods.
		m_audio.PlayOneShot (m_angryVoices [Random.Range (0, m_angryVoices.Length)], 1f);
	}
}
