/*
 * Every frame, fills the Text on the same object with one value from Common.StatusManager, chosen
 * by type. The values are high scores and clear times per difficulty, the endless-mode count, the
 * BGM and voice settings, money, the gacha price, the next reward time, the character name and the
 * version. Start caches the Text component, and Update calls SetText each frame, so the label
 * keeps up with changes without needing any events.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTextOfRecord : MonoBehaviour {

	public enum SetType {
		HighScore_Easy,
		HighScore_Normal,
		HighScore_Hard,
		ClearTime_Easy,
		ClearTime_Normal,
		ClearTime_Hard,
		ClearCount_Endless,
		BgmEnable,
		VoiceEnable,
		HasMoney,
		MoneyUnit,
		GachaPrice,
		NextRewardTime,
		CharacterName,
		Version,
	}

	public SetType type;

	Text m_text;

	// Use this for initialization
	void Start () {
		// Start runs before the first Update, so m_text is set before SetText first reads it.
		m_text = GetComponent<Text> ();
	}

	// Update is called once per frame
	void Update () {
		SetText ();
	}

	void SetText () {
		switch (type) {
		case SetType.HighScore_Easy:
			m_text.text = Common.StatusManager.GetHighScore (EvroRex.TournamentInformation.DifficultyType.Easy).ToString ();
			break;
		case SetType.HighScore_Normal:
			m_text.text = Common.StatusManager.GetHighScore (EvroRex.TournamentInformation.DifficultyType.Normal).ToString ();
			break;
		case SetType.HighScore_Hard:
			m_text.text = Common.StatusManager.GetHighScore (EvroRex.TournamentInformation.DifficultyType.Hard).ToString ();
			break;
		case SetType.ClearTime_Easy:
			m_text.text = Common.StatusManager.GetClearTime (EvroRex.TournamentInformation.DifficultyType.Easy).ToString ("F");
			// A stored clear time of zero means never cleared; "F" gives two decimals, so 0 prints
			// as "0.00" (or "0,00" where the decimal mark is a comma).
			m_text.text = m_text.text == 0f.ToString ("F") ? "Not Clear" : m_text.text;
			break;
		case SetType.ClearTime_Normal:
			m_text.text = Common.StatusManager.GetClearTime (EvroRex.TournamentInformation.DifficultyType.Normal).ToString ("F");
			// Shows "Not Clear" for a zero time, the same way as the Easy case.
			m_text.text = m_text.text == 0f.ToString ("F") ? "Not Clear" : m_text.text;
			break;
		case SetType.ClearTime_Hard:
			m_text.text = Common.StatusManager.GetClearTime (EvroRex.TournamentInformation.DifficultyType.Hard).ToString ("F");
			m_text.text = m_text.text == 0f.ToString ("F") ? "Not Clear" : m_text.text;
			break;
		case SetType.ClearCount_Endless:
			// Picks the Japanese or English wording. For example, a count of 3 in English gives
			// "Beat down the", a line break, then "3 persons!".
			m_text.text = Common.StatusManager.LangJpn () ? Common.StatusManager.GetEndlessClearCount().ToString () + "人目\n撃 破!!" : "Beat down the\n" + Common.StatusManager.GetEndlessClearCount().ToString() + " persons!";
			break;
		case SetType.BgmEnable:
			// The settings show as bracketed ON or OFF.
			m_text.text = Common.StatusManager.IsBgmEnable ? "[ON]" : "[OFF]";
			break;
		case SetType.VoiceEnable:
			m_text.text = Common.StatusManager.IsVoiceEnable ? "[ON]" : "[OFF]";
			break;
		case SetType.HasMoney:
			// "#,##0" groups thousands and drops decimals, so 12345 shows as 12,345 with the
			// current culture's separator.
			m_text.text = Common.StatusManager.GetMoney ().ToString ("#,##0");
			break;
		case SetType.MoneyUnit:
			m_text.text = "money";
			break;
		case SetType.GachaPrice:
			m_text.text = Common.StatusManager.GACHA_PRICE.ToString ("#,##0");
			break;
		case SetType.NextRewardTime:
			m_text.text = Common.StatusManager.GetNextRewardTime ().ToString ();
			break;
		case SetType.CharacterName:
			m_text.text = Common.StatusManager.GetMainCharacterName ();
			break;
		case SetType.Version:
			// The version name and code are joined with a dot. For example, "1.2" and 5 give
			// "1.2.5".
			m_text.text = Common.StatusManager.GetVersionName () + "." + Common.StatusManager.GetVersionCode ();
			break;
		}
	}
}
