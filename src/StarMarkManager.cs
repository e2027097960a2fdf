/*
 * Shows a row of star objects, turning on the first starCount of them one after another, with an
 * optional count-up sound for each lit star. Start calls Init, which resets the count to zero.
 * IncreaseStar() adds one star quietly. IncreaseStar(int) sets the count and plays the sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class StarMarkManager : MonoBehaviour {
	public int maxStarCount;

	[SerializeField]
	AudioClip m_countUpSound;
	[SerializeField]
	GameObject[] m_stars;

	AudioSource m_audio;
	int starCount;

	// Use this for initialization
	void Start () {
		m_audio = GetComponent<AudioSource> ();

		Init ();
	}

	// Update is called once per frame
	void Update () {
	}

	// 初期化処理
	public void Init () {
		// A count of zero or below means the row uses every star in the array.
		if (maxStarCount <= 0) {
			maxStarCount = m_stars.Length;
		}
		starCount = 0;
		// Each call starts a separate coroutine, so overlapping runs can each switch the stars.
		StartCoroutine (SetStar ());
	}

	// Star を１つ増やして表示する処理
	public void IncreaseStar () {
		starCount++;
		StartCoroutine (SetStar ());
	}

	public void IncreaseStar (int count) {
		starCount = count;
		StartCoroutine (SetStar (true));
	}

	public bool IsGetAllStar () {
		return maxStarCount <= starCount;
	}

	IEnumerator SetStar (bool withSound = false) {
		// The delay gets shorter as the count grows. With 4 stars lit the step is 0.125 s, so a
		// 5-star row takes 0.625 s. With none lit, each step waits 0.5 s.
		float time = 1 <= starCount ? 0.5f / starCount : 0.5f;
		// 表示状態の変更
		for (int i = 0; i < maxStarCount; i++) {
			// 効果音の再生
			if (withSound && i <= starCount - 1) {
				PlaySound ();
			}

			// i <= starCount - 1 is the same as i < starCount: the first starCount stars are shown
			// and the rest are hidden.
			m_stars [i].SetActive (i <= starCount - 1);
			yield return new WaitForSeconds (time);
		}
	}


	// Effect 系
	void PlaySound () {
		if (m_countUpSound != null && m_audio != null) {
			m_audio.PlayOneShot (m_countUpSound, 1f);
		}
	}
}
