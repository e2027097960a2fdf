/*
 * Keeps the player's saved progress as named PlayerPrefs entries and exposes static read and write
 * helpers for money, experience and level, gacha count, reward timer, equipment and VR flags,
 * difficulty unlocks, best clear times and high scores. A missing key reads back as zero, and the
 * methods treat zero as "not yet set". Most setters read the stored value first and then write
 * back a changed one. Localized strings are picked by LangJpn, which checks the device system
 * language on each call. The BGM and voice switches live only in static fields, and version info
 * is read through Android's PackageManager over JNI.
 */
using UnityEngine;
using Common;
using EvroRex;
using System;

namespace Common
{
    /// <summary>
    /// Static, so all state is either in PlayerPrefs or in the static fields below, shared by every
    /// caller for the whole run.
    /// </summary>
    public static class StatusManager
    {

        /// <summary>
        /// Gacha rarity tiers in ascending order; GetRarerityName maps each one to a display label.
        /// </summary>
        public enum Rarerity
        {
            Normal,
            Rare,
            GekiRare,
            ChoGekiRare
        }

        /// <summary>
        /// Stored as its int value, and None is 0, the PlayerPrefs default, so a player who never
        /// chose a level reads back as None.
        /// </summary>
        public enum QualityLevel
        {
            None,
            Low,
            Middle,
            High
        }

        /// <summary>
        /// Money granted per GetReward call; it goes through IncreaseMoney, so it also counts
        /// toward the lifetime total.
        /// </summary>
        public const int rewardUnityAdsPoint = 5000;

        public const string TOKUTEN1_ACCOUNT_NAME_JPN = "事前予約特典";
        public const string TOKUTEN1_ACCOUNT_NAME_ENG = "Special favor";

        /// <summary>
        /// PlayerPrefs keys for the two equipment flags, stored as 1 for equipped and 0 otherwise.
        /// </summary>
        const string IS_EQUIP_ONEPIECE = "IsEquipOnepiece";
        const string IS_EQUIP_HANDBAG = "IsEquipHandBag";

        /// <summary>
        /// Runtime-only audio switches: they are not written to PlayerPrefs here, so each run
        /// starts with both enabled.
        /// </summary>
        public static bool IsBgmEnable = true;
        public static bool IsVoiceEnable = true;

        public const int playCountForAD = 3;

        public static int nowPlayCount = 0;

        #region バージョン情報
        //AndroidManifestよりバージョンコードを取得
        public static int GetVersionCode()
        {
            // The using block disposes the PackageInfo handle returned by GetPackageInfo once the
            // field has been read.
            using (AndroidJavaObject info = GetPackageInfo())
            {
                return info.Get<int>("versionCode");
            }
        }
        //AndroidManifestよりバージョン名を取得
        public static string GetVersionName()
        {
            using (AndroidJavaObject info = GetPackageInfo())
            {
                return info.Get<string>("versionName");
            }
        }
        /// <summary>
        /// Walks from UnityPlayer.currentActivity to the application context and its
        /// PackageManager, then asks for this app's PackageInfo. Each intermediate Java handle is
        /// disposed by its using block on return, while the returned PackageInfo is left for the
        /// caller to dispose.
        /// </summary>
        private static AndroidJavaObject GetPackageInfo()
        {
            using (AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject>("currentActivity"))
            using (AndroidJavaObject context = currentActivity.Call<AndroidJavaObject>("getApplicationContext"))
            using (AndroidJavaObject manager = context.Call<AndroidJavaObject>("getPackageManager"))
            using (AndroidJavaClass cls = new AndroidJavaClass("android.content.pm.PackageManager"))
            {
                String packageName = context.Call<string>("getPackageName");
                // The flag value is read from the Java class at runtime, not written here as a
                // literal.
                int flag = cls.GetStatic<int>("GET_ACTIVITIES");
                return manager.Call<AndroidJavaObject>("getPackageInfo", packageName, flag);
            }
        }
        #endregion バージョン情報

        #region ガチャ
        /// <summary>
        /// Any value outside the four named tiers falls to the default branch, which in Japanese
        /// shows the Normal label.
        /// </summary>
        public static string GetRarerityName(Rarerity rarerity)
        {
            switch (rarerity)
            {
                case Rarerity.Normal:
                    return LangJpn() ? "ノーマル" : "Normal";
                case Rarerity.Rare:
                    return LangJpn() ? "レア" : "Rare";
                case Rarerity.GekiRare:
                    return LangJpn() ? "激レア" : "Super Rare";
                case Rarerity.ChoGekiRare:
                    return LangJpn() ? "超激レア" : "Ultra Rare";
                default:
                    return LangJpn() ? "ノーマル" : string.Empty;
            }
        }

        public const int GACHA_PRICE = 3000;

        public const string GACHA_COUNT = "gachaCount";

        /// <summary>
        /// Adds one to the stored draw count; a missing key reads as 0, so the first call stores 1.
        /// </summary>
        public static void SetGachaCount(){
            PlayerPrefs.SetInt(GACHA_COUNT, GetGachaCount() + 1);
        }
        public static int GetGachaCount()
        {
            return PlayerPrefs.GetInt(GACHA_COUNT);
        }
        #endregion ガチャ

        #region リワード（無料でもらえるポイントとか
        /// <summary>
        /// Only adds the money; it neither checks CanGetReward nor restarts the wait, which is done
        /// separately by SetNextRewardGetDateTime.
        /// </summary>
        public static void GetReward()
        {
            IncreaseMoney(rewardUnityAdsPoint);
        }

        /// <summary>
        /// Minutes to wait between rewards.
        /// </summary>
        public const int REWARD_NEXT_INTERVAL = 5;
        public const string REWARD_GET_DATETIME = "rewardGetDateTime";
        public static void SetNextRewardGetDateTime()
        {
            // Stores the unlock moment as local time plus 5 minutes, turned into text with the
            // current culture's format; CanGetReward and GetNextRewardTime parse it back with
            // DateTime.Parse.
            PlayerPrefs.SetString(StatusManager.REWARD_GET_DATETIME, DateTime.Now.AddMinutes(REWARD_NEXT_INTERVAL).ToString());
            Debug.Log("REWARD_GET_DATETIME : " + PlayerPrefs.GetString(StatusManager.REWARD_GET_DATETIME));
        }
        public static bool CanGetReward()
        {
            // No stored time means no reward has been taken yet, so one is available.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString(StatusManager.REWARD_GET_DATETIME)))
                return true;
            // Remaining wait is the stored unlock time minus now; zero or negative means the wait
            // is over.
            var val = DateTime.Parse(PlayerPrefs.GetString(StatusManager.REWARD_GET_DATETIME)).Subtract(DateTime.Now);
            return val <= TimeSpan.Zero;
        }
        public static string GetNextRewardTime()
        {
            if (CanGetReward())
                return LangJpn() ? "受取り可能" : "Ready";
            var val = DateTime.Parse(PlayerPrefs.GetString(StatusManager.REWARD_GET_DATETIME)).Subtract(DateTime.Now);
            // TimeSpan text begins hh:mm:ss, so the first 8 characters drop the fractional
            // seconds; e.g. 3 min 12.456 s left gives "00:03:12.4560000", shown as "00:03:12".
            return val.ToString().Substring(0, 8);
        }

        #endregion リワード（無料でもらえるポイントとか

        #region マネー
        /// <summary>
        /// Holds the same text as the private MONEY key below.
        /// </summary>
        public const string MONEY_UNIT = "money";
        //所持金
        const string MONEY = "money";
        /// <summary>
        /// Lifetime earnings key; only IncreaseMoney adds to it, so spending never lowers it.
        /// </summary>
        const string TOTAL_EARN_MONEY = "totalEarnMoney";
        #endregion マネー

        #region BGM有効化/無効化
        /// <summary>
        /// Only flips the static flag; nothing here starts or stops audio.
        /// </summary>
        public static void EnableBGM()
        {
            IsBgmEnable = true;
        }
        public static void DisableBGM()
        {
            IsBgmEnable = false;
        }
        #endregion BGM有効化/無効化

        #region VOICE有効化/無効化
        public static void EnableVoice()
        {
            IsVoiceEnable = true;
        }

        public static void DisableVoice()
        {
            IsVoiceEnable = false;
        }
        #endregion 

        #region ユーザの装備状態
        /// <summary>
        /// A flag reads true only when the stored value is exactly 1; an unset key reads 0 and so
        /// false.
        /// </summary>
        public static bool IsEquipOnepiece()
        {
            return PlayerPrefs.GetInt(IS_EQUIP_ONEPIECE) == 1;
        }

        public static bool IsEquipHandBag()
        {
            return PlayerPrefs.GetInt(IS_EQUIP_HANDBAG) == 1;
        }

        public static void SetIsEquipOnepiece(bool val)
        {
            PlayerPrefs.SetInt(IS_EQUIP_ONEPIECE, val ? 1 : 0);
        }

        public static void SetIsEquipHandBag(bool val)
        {
            PlayerPrefs.SetInt(IS_EQUIP_HANDBAG, val ? 1 : 0);
        }
        #endregion ユーザの装備状態

        #region ユーザレベル
        //レベル
        const string LEVEL = "playerLevel";
        //次のレベルに上がるまでに必要な経験値
        const string NEXT_LEVEL_EXP = "playerNextLevelExp";
        //リプレイ報酬受け取り
        const string NOTGET_INCOME = "notGetIncome";

        /// <summary>
        /// Starts the player at level 1 with 100 experience still needed; until this runs, GetLevel
        /// returns 0.
        /// </summary>
        public static void SetInitLevel()
        {
            PlayerPrefs.SetInt(LEVEL, 1);
            PlayerPrefs.SetInt(NEXT_LEVEL_EXP, 100);
        }

        /// <summary>
        /// Only raises the level, so a value below the stored level is ignored. The
        /// remaining-experience value is left unchanged.
        /// </summary>
        public static void SetPlayerLevel(int lv)
        {
            if (PlayerPrefs.GetInt(LEVEL) <= lv)
            {
                PlayerPrefs.SetInt(LEVEL, lv);
            }
        }

        /// <summary>
        /// NEXT_LEVEL_EXP holds the experience still needed, not a running total. Gaining val
        /// subtracts from it; at zero or below the level rises and the overflow is applied again
        /// recursively, so one call can cross several levels. isLvUp is only ever set to true, so
        /// the caller must pass in false to detect a level-up. Example: at level 1 with 30 needed,
        /// gaining 100 gives -70, level 2 then needs 100, and the recursive call with 70 leaves 30
        /// needed.
        /// </summary>
        public static void CalcExp(int val, ref bool isLvUp)
        {
            int calced = PlayerPrefs.GetInt(StatusManager.NEXT_LEVEL_EXP) - val;
            // An exact hit of 0 also levels up, and the recursive call with 0 then stores the new
            // level's full requirement.
            if (calced <= 0)
            {
                StatusManager.LevelUp();
                isLvUp = true;
                StatusManager.CalcExp(Mathf.Abs(calced), ref isLvUp);
            }
            else
            {
                PlayerPrefs.SetInt(StatusManager.NEXT_LEVEL_EXP, calced);
            }
        }

        //レベルアップ
        static void LevelUp()
        {
            // Raises the stored level by one and resets the remaining experience to the new
            // level's full requirement.
            int lv = PlayerPrefs.GetInt(LEVEL) + 1;
            PlayerPrefs.SetInt(LEVEL, lv);

            // Every branch assigns 50, so the requirement is level × 50; e.g. reaching level 4
            // sets 200.
            int exp_per_lv;
            if (30 <= lv)
                exp_per_lv = 50;
            else if (20 <= lv)
                exp_per_lv = 50;
            else if (UnLockLevel_Hard <= lv)
                exp_per_lv = 50;
            else if (UnLockLevel_Normal <= lv)
                exp_per_lv = 50;
            else if (UnLockLevel_Easy < lv)
                exp_per_lv = 50;
            else
                exp_per_lv = 50;

            PlayerPrefs.SetInt(NEXT_LEVEL_EXP, lv * exp_per_lv);
        }

        //現在のレベル取得
        public static int GetLevel()
        {
            return PlayerPrefs.GetInt(LEVEL);
        }

        //次のレベルに上がるまで
        public static int GetNextExp()
        {
            return PlayerPrefs.GetInt(NEXT_LEVEL_EXP);
        }

        /// <summary>
        /// Counts launches through LaunchCountUp; IsFirstLaunch reads true only while the count is
        /// still 0, so it has to be checked before the first increment.
        /// </summary>
        const string LAUNCH_COUNT = "LaunchCount";
        public static void LaunchCountUp()
        {
            PlayerPrefs.SetInt(StatusManager.LAUNCH_COUNT, StatusManager.GetLaunchCount() + 1);
        }

        public static bool IsFirstLaunch()
        {
            return PlayerPrefs.GetInt(StatusManager.LAUNCH_COUNT) == 0 ? true : false;
        }
        #endregion

        #region ユーザレベル以外の要素
        //画質の劣化具合
        const string QUALITY_LEVEL = "QualityLevel";

        /// <summary>
        /// Only saves the choice; LoadQualityLevel applies it to the screen.
        /// </summary>
        public static void SetQualityLevel(QualityLevel val)
        {
            PlayerPrefs.SetInt(StatusManager.QUALITY_LEVEL, (int)val);
        }

        /// <summary>
        /// Applies the saved level as a full-screen portrait resolution: High is 1080×1920, Middle
        /// is half of that at 540×960, and Low is 0.3 of it at 324×576.
        /// </summary>
        public static void LoadQualityLevel()
        {
            switch ((QualityLevel)PlayerPrefs.GetInt(StatusManager.QUALITY_LEVEL))
            {
                case QualityLevel.High:
                    Screen.SetResolution(1080, 1920, true);
                    break;
                case QualityLevel.Middle:
                    Screen.SetResolution(540, 960, true);
                    break;
                case QualityLevel.Low:
                    Screen.SetResolution(324, 576, true);
                    break;
                // None (unset, 0) and any unknown stored number fall back to the Middle
                // resolution.
                default:
                    Screen.SetResolution(540, 960, true);
                    break;
            }
        }


        /// <summary>
        /// One-way flags for the two bonus grants: the setters only write 1, and nothing here
        /// clears them.
        /// </summary>
        const string IS_DONE_TOKUTEN_1 = "IsDoneTokuten1";
        public static void SetIsDoneTokuten1()
        {
            PlayerPrefs.SetInt(StatusManager.IS_DONE_TOKUTEN_1, 1);
        }
        public static bool GetIsDoneTokuten1()
        {
            return PlayerPrefs.GetInt(StatusManager.IS_DONE_TOKUTEN_1) == 1 ? true : false;
        }

        const string IS_DONE_TOKUTEN_2 = "IsDoneTokuten2";
        public static void SetIsDoneTokuten2()
        {
            PlayerPrefs.SetInt(StatusManager.IS_DONE_TOKUTEN_2, 1);
        }
        public static bool GetIsDoneTokuten2()
        {
            return PlayerPrefs.GetInt(StatusManager.IS_DONE_TOKUTEN_2) == 1 ? true : false;
        }

        #endregion ユーザレベル以外の要素

        #region Setting
        const string VR_MODE = "VRmode";
        const string UNLOCK_EASY = "UnLockEasy";
        const string UNLOCK_NORMAL = "UnLockNormal";
        const string UNLOCK_HARD = "UnLockHard";

        public const int UnLockLevel_Easy = 5;
        public const int UnLockLevel_Normal = 10;
        public const int UnLockLevel_Hard = 15;

        const string CLEARTIME_EASY = "ClearTimeEasy";
        const string CLEARTIME_NORMAL = "ClearTimeNormal";
        const string CLEARTIME_HARD = "ClearTimeHard";

        const string HIGH_SCORE_EASY = "HighScoreEasy";
        const string HIGH_SCORE_NORMAL = "HighScoreNormal";
        const string HIGH_SCORE_HARD = "HighScoreHard";

        /// <summary>
        /// Holds the best endless-mode clear count, which SetEndlessClearCount only ever raises.
        /// </summary>
        const string MAX_CLEAR_ENDLESS = "EndlessClearCount";

        /// <summary>
        /// VR mode is on only when the stored value is 1; SetVREnable writes 1 and SetVRDisable
        /// writes 0.
        /// </summary>
        public static bool IsVR()
        {
            return PlayerPrefs.GetInt(StatusManager.VR_MODE) == 1 ? true : false;
        }

        public static void SetVREnable()
        {
            PlayerPrefs.SetInt(StatusManager.VR_MODE, 1);
        }

        public static void SetVRDisable()
        {
            PlayerPrefs.SetInt(StatusManager.VR_MODE, 0);
        }

        //アーケード解除
        static string GetKeyOfUnLock(TournamentInformation.DifficultyType difficult)
        {
            // Maps the three difficulties to their unlock keys; the clear-time and high-score key
            // helpers below follow the same pattern.
            string result = string.Empty;
            switch (difficult)
            {
                case TournamentInformation.DifficultyType.Easy:
                    result = StatusManager.UNLOCK_EASY;
                    break;
                case TournamentInformation.DifficultyType.Normal:
                    result = StatusManager.UNLOCK_NORMAL;
                    break;
                case TournamentInformation.DifficultyType.Hard:
                    result = StatusManager.UNLOCK_HARD;
                    break;
            }
            return result;
        }

        /// <summary>
        /// A difficulty counts as unlocked only after UnLockDifficult has stored 1 under its key;
        /// nothing here locks it again.
        /// </summary>
        public static bool GetIsUnLock(TournamentInformation.DifficultyType difficult)
        {
            return PlayerPrefs.GetInt(GetKeyOfUnLock(difficult)) == 1 ? true : false;
        }

        public static void UnLockDifficult(TournamentInformation.DifficultyType difficult)
        {
            PlayerPrefs.SetInt(GetKeyOfUnLock(difficult), 1);
        }

        //クリアタイム
        static string GetKeyOfClearTime(TournamentInformation.DifficultyType difficult)
        {
            string result = string.Empty;
            switch (difficult)
            {
                case TournamentInformation.DifficultyType.Easy:
                    result = StatusManager.CLEARTIME_EASY;
                    break;
                case TournamentInformation.DifficultyType.Normal:
                    result = StatusManager.CLEARTIME_NORMAL;
                    break;
                case TournamentInformation.DifficultyType.Hard:
                    result = StatusManager.CLEARTIME_HARD;
                    break;
            }
            return result;
        }

        /// <summary>
        /// A result of 0 means no clear has been recorded yet, since a missing key reads as 0.
        /// </summary>
        public static float GetClearTime(TournamentInformation.DifficultyType difficult)
        {
            return PlayerPrefs.GetFloat(GetKeyOfClearTime(difficult));
        }

        /// <summary>
        /// Keeps only the maximum, so an equal or smaller count is ignored.
        /// </summary>
        public static void SetEndlessClearCount(int clearCount)
        {
            if (clearCount <= GetEndlessClearCount())
                return;

            PlayerPrefs.SetInt(MAX_CLEAR_ENDLESS, clearCount);
        }

        public static int GetEndlessClearCount()
        {
            return PlayerPrefs.GetInt(MAX_CLEAR_ENDLESS);
        }

        public static bool SetClearTime(TournamentInformation.DifficultyType difficult, float time)
        {
            Debug.Log("[" + difficult + "] クリアタイム " + time + " で保存。");

            // A lower time is better, and a stored 0 means none has been recorded, so the first
            // clear is always saved. Example: with 62.5 stored, a time of 58.0 is saved and
            // returns true, while 70.0 returns false.
            if (time < PlayerPrefs.GetFloat(GetKeyOfClearTime(difficult)) || PlayerPrefs.GetFloat(GetKeyOfClearTime(difficult)) == 0.00f)
            {
                PlayerPrefs.SetFloat(GetKeyOfClearTime(difficult), time);
                return true;
            }
            return false;
        }

        //ハイスコア
        static string GetKeyOfHighScore(TournamentInformation.DifficultyType difficult)
        {
            string result = string.Empty;
            switch (difficult)
            {
                case TournamentInformation.DifficultyType.Easy:
                    result = StatusManager.HIGH_SCORE_EASY;
                    break;
                case TournamentInformation.DifficultyType.Normal:
                    result = StatusManager.HIGH_SCORE_NORMAL;
                    break;
                case TournamentInformation.DifficultyType.Hard:
                    result = StatusManager.HIGH_SCORE_HARD;
                    break;
            }
            return result;
        }

        public static int GetHighScore(TournamentInformation.DifficultyType difficult)
        {
            return PlayerPrefs.GetInt(GetKeyOfHighScore(difficult));
        }

        /// <summary>
        /// Returns true only when the score strictly beats the stored one; a tie is not saved.
        /// </summary>
        public static bool SetHighScore(TournamentInformation.DifficultyType difficult, int score)
        {
            Debug.Log("[" + difficult + "] スコア " + score + " で保存。");

            // An unset best reads as 0, so any positive first score is saved.
            if (PlayerPrefs.GetInt(GetKeyOfHighScore(difficult)) < score)
            {
                PlayerPrefs.SetInt(GetKeyOfHighScore(difficult), score);
                return true;
            }
            return false;
        }
        #endregion

        #region 言語判定
        /// <summary>
        /// Fixed protagonist name, chosen by LangJpn.
        /// </summary>
        public static string GetMainCharacterName()
        {
            return LangJpn() ? "芦垣れい" : "REI ASHIGAKI";
        }

        //言語判定
        public static bool LangJpn()
        {
            // Checks the device language on each call, so every localized string in this class
            // follows it.
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                return true;
            }
            return false;
        }

        //言語判定
        public static bool LangChnTradit()
        {
            // True for a simplified, traditional or unspecified Chinese system language.
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified ||
                Application.systemLanguage == SystemLanguage.ChineseTraditional ||
                Application.systemLanguage == SystemLanguage.Chinese)
            {
                return true;
            }
            return false;
        }
        #endregion

        public static int GetLaunchCount()
        {
            return PlayerPrefs.GetInt(StatusManager.LAUNCH_COUNT);
        }

        #region 通貨
        public static int GetMoney()
        {
            return UnityEngine.PlayerPrefs.GetInt(MONEY);
        }

        public static int GetTotalEarnMoney()
        {
            return UnityEngine.PlayerPrefs.GetInt(TOTAL_EARN_MONEY);
        }

        /// <summary>
        /// Adds val to both the current balance and the lifetime total.
        /// </summary>
        public static void IncreaseMoney(int val)
        {
            UnityEngine.PlayerPrefs.SetInt(MONEY, GetMoney() + val);
            UnityEngine.PlayerPrefs.SetInt(TOTAL_EARN_MONEY, GetTotalEarnMoney() + val);
        }

        /// <summary>
        /// Only the balance changes. No floor is applied, so a value above the balance leaves it
        /// negative, and the lifetime total is untouched.
        /// </summary>
        public static void DecreaseMoney(int val)
        {
            UnityEngine.PlayerPrefs.SetInt(MONEY, GetMoney() - val);
        }

        #endregion

    }
}
