/*
 * Checks the lobby: the rewarded ad and its five-minute wait, idle income, the status and record
 * texts in two languages, difficulty selection, the money shop, and the sign-in and ad plug-in
 * calls made at start. Tests start a scene and change saved values through StatusManager or
 * PlayerPrefs. They reload the scene so its texts are rebuilt from those values, then compare
 * texts, prefs and the printed log.
 */
using System;
using System.Linq;
using System.Reflection;
using Common;
using EvroRex;
using Host;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LobbyTests : Play
    {
        /// <summary>
        /// Reads the string of the UI Text on the named object.
        /// </summary>
        static string Text(string name) => Find<Text>(name).text;

        /// <summary>
        /// A finished reward ad pays 5,000 and saves the time of the next reward about five minutes
        /// ahead. The button then stays disabled and a second press or direct call pays nothing,
        /// and the result text clears within 5.
        /// </summary>
        [Fact]
        public void WatchedRewardAdGives5000AndWaitsFiveMinutes()
        {
            Start("EvroRex_Lobby");
            Do("wait 0.1");
            Assert.True(Find<Button>("ButtonReward").interactable);
            int money = StatusManager.GetMoney();
            Do("press ButtonReward");
            Assert.Equal(money + 5000, StatusManager.GetMoney());
            Assert.Equal("Get 5000money", Text("TextRewardResult"));
            // The saved string minus now must lie between 4.9 and 5 minutes.
            var wait = DateTime.Parse(PlayerPrefs.GetString("rewardGetDateTime")) - DateTime.Now;
            Assert.InRange(wait.TotalMinutes, 4.9, 5);
            Do("wait 0.1");
            Assert.False(Find<Button>("ButtonReward").interactable);
            Do("press ButtonReward", "press BonusManager.ShowRewardAd");
            Assert.Equal(money + 5000, StatusManager.GetMoney());
            Do("wait 5");
            Assert.Equal("", Text("TextRewardResult"));
        }

        /// <summary>
        /// A next time of 3 minutes plus 9,999 ticks, just under a millisecond, still refuses the
        /// reward.
        /// </summary>
        [Fact]
        public void NoRewardWhileWholeMinutesAreLeft()
        {
            Start("EvroRex_Lobby");
            for (int pass = 0; pass < 3; pass++)   // warm passes check within the millisecond
            {
                // The "o" round-trip format keeps the ticks, so the extra fraction reaches
                // CanGetReward.
                PlayerPrefs.SetString("rewardGetDateTime", DateTime.Now.AddMinutes(3).AddTicks(9999).ToString("o"));
                Assert.False(StatusManager.CanGetReward());
            }
        }

        /// <summary>
        /// A skipped or failed ad shows its own line, pays nothing and leaves the reward available.
        /// </summary>
        [Theory]
        [InlineData(ShowResult.Skipped, "The ad was skipped before reaching the end.")]
        [InlineData(ShowResult.Failed, "The ad failed to be shown.")]
        public void SkippedOrFailedAdGivesNothing(ShowResult result, string line)
        {
            Start("EvroRex_Lobby");
            Do("wait 0.1");
            // Sets the result that the next ad show reports.
            Advertisement.NextResult = result;
            int money = StatusManager.GetMoney();
            Do("press ButtonReward");
            Assert.Equal(line, Text("TextRewardResult"));
            Assert.Equal(money, StatusManager.GetMoney());
            Assert.True(StatusManager.CanGetReward());
        }

        /// <summary>
        /// The earn text reads 100 after the first tick. With money set to 12,200 by hand it shows
        /// 12,300 a second later, so each second's 100 is added to the saved money.
        /// </summary>
        [Fact]
        public void IdleIncomeAdds100ASecond()
        {
            Start("EvroRex_Lobby");
            Do("wait 0.05");
            Assert.Equal("100", Text("TextEarnMoney"));
            PlayerPrefs.SetInt("money", 12200);
            Do("wait 1");
            Assert.Equal("12,300", Text("TextEarnMoney"));
        }

        [Fact]
        public void StatusAndRecordTextsShowTheSavedValues()
        {
            Start("EvroRex_Lobby");
            StatusManager.SetPlayerLevel(3);
            StatusManager.SetHighScore(TournamentInformation.DifficultyType.Easy, 1200);
            StatusManager.SetClearTime(TournamentInformation.DifficultyType.Normal, 95.5f);
            StatusManager.SetEndlessClearCount(7);
            StatusManager.IncreaseMoney(1200);   // with the lobby's first 100 of income, 1,300 earned in all
            StatusManager.DecreaseMoney(200);
            StatusManager.IsBgmEnable = false;
            // Three minutes ahead, so the countdown reads 00:02 or 00:03 when checked.
            PlayerPrefs.SetString("rewardGetDateTime", DateTime.Now.AddMinutes(3).ToString());
            Do("scene EvroRex_Lobby", "wait 0.05");
            Assert.Equal(("SweetDevil Level", "3"), (Text("LabelLevel"), Text("TextLevel")));
            Assert.Equal(("Exp for Next Level", "1,300"), (Text("LabelNextExp"), Text("TextTotalEarnMoney")));
            // Unset high scores read 0, an unset clear time reads "Not Clear", and a set one shows
            // two decimals, so 95.5 becomes "95.50".
            Assert.Equal(new[] { "1200", "0", "Not Clear", "95.50", "Beat down the\n7 persons!", "[OFF]", "[ON]", "money", "3,000", "REI ASHIGAKI" },
                new[] { "HighScore_Easy", "HighScore_Hard", "ClearTime_Easy", "ClearTime_Normal", "ClearCount_Endless", "BgmEnable", "VoiceEnable", "MoneyUnit", "GachaPrice", "CharacterName" }.Select(t => Text("Text" + t)));
            Assert.Equal(StatusManager.GetMoney().ToString("#,##0"), Text("TextHasMoney"));
            Assert.Matches("^00:0[23]:[0-5][0-9]$", Text("TextNextRewardTime"));

            // With no saved reward time the reward is available at once, and the Japanese texts
            // are built from the same saved values.
            PlayerPrefs.DeleteKey("rewardGetDateTime");
            Start("EvroRex_Lobby", "ja");
            Do("wait 0.05");
            Assert.Equal(("SweetDevilレベル", "受取り可能", "芦垣れい"), (Text("LabelLevel"), Text("TextNextRewardTime"), Text("TextCharacterName")));
            Assert.Equal("7人目\n撃 破!!", Text("TextClearCount_Endless"));

            // The version text is shown in the title scene's options.
            Do("scene title", "wait 1.1", "press ButtonOption", "wait 0.05");
            Assert.Equal("1.0.0", Text("TextVersion"));
        }

        /// <summary>
        /// Only Easy is open at first, with lock images on Normal and Hard. Unlocking both and
        /// reloading opens them, and the kept difficulty carries through a scene change.
        /// </summary>
        [Fact]
        public void DifficultySelectOpensUnlockedLevelsAndSetsTheKeptDifficulty()
        {
            Start("EvroRex_Lobby");
            Do("wait 0.05");
            Assert.Equal((true, false, false), (Find<Button>("ButtonEasy").interactable, Find<Button>("ButtonNormal").interactable, Find<Button>("ButtonHard").interactable));
            Assert.Equal((false, true, true), (GameObject.Find("ImageLockEasy") != null, GameObject.Find("ImageLockNormal") != null, GameObject.Find("ImageLockHard") != null));

            StatusManager.UnLockDifficult(TournamentInformation.DifficultyType.Normal);
            StatusManager.UnLockDifficult(TournamentInformation.DifficultyType.Hard);
            Do("scene EvroRex_Lobby", "wait 0.05");
            Assert.True(Find<Button>("ButtonNormal").interactable && Find<Button>("ButtonHard").interactable);
            Assert.Null(GameObject.Find("ImageLockNormal") ?? GameObject.Find("ImageLockHard"));

            // Each LevelSelector start method sets the matching Difficulty on
            // TournamentInformationManager.
            foreach (var d in Enum.GetValues<TournamentInformation.DifficultyType>())
            {
                Do("press LevelSelector.Start" + d);
                Assert.Equal(d, Find<TournamentInformation>("TournamentInformationManager").Difficulty);
            }
            PlayerPrefs.SetInt("UnLockHard", 1);
            // The difficulty chosen by ButtonHard is still set after moving to the gacha scene.
            Do("scene EvroRex_Lobby", "wait 0.05", "press ButtonHard", "scene EvroRex_Gacha", "wait 0.05");
            Assert.Equal(TournamentInformation.DifficultyType.Hard, Find<TournamentInformation>("TournamentInformationManager").Difficulty);
        }

        /// <summary>
        /// Every buy path fails until a purchase is approved, and the success callbacks cannot be
        /// pressed directly. Each approved pack credits its amount with a purchase sound, and
        /// restoring purchases is refused on Android.
        /// </summary>
        [Fact]
        public void MoneyShopCreditsOnlyWhatTheStoreApproves()
        {
            // A fresh start: the shop's store controller is static.
            typeof(CompleteProject.Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Start("EvroRex_Lobby");
            Do("wait 0.05");
            int money = StatusManager.GetMoney();
            // Without an approval the button, the Purchaser and the IAP manager paths all log
            // OnPurchaseFailed.
            Do("press ButtonMoney30K", "press Purchaser.BuyNonConsumable", "press MyIAPManager.OnPurchaseClicked consumable");
            Assert.True(Printed("OnPurchaseFailed: FAIL. Product: 'money_30k'") && Printed("OnPurchaseFailed: FAIL. Product: 'salon_unlimited'"));
            Do("press Purchaser.SuccessReturn money_30k", "press MyIAPManager.ProcessPurchase");
            // The host refuses to press the success callbacks, so money can only arrive through
            // the store's approval.
            Assert.True(Printed("[host] Purchaser.SuccessReturn can't be pressed") && Printed("[host] MyIAPManager.ProcessPurchase can't be pressed"));
            Assert.Equal(money, StatusManager.GetMoney());
            Assert.False(Printed("sePurchase"));

            // Each approved pack adds its amount, and money is updated in place so the next pack's
            // total builds on it.
            foreach (var (pack, amount) in new[] { ("30K", 30000), ("100K", 100000), ("300K", 300000) })
            {
                UnityPurchasing.ApproveNextPurchase();
                Do("press ButtonMoney" + pack);
                Assert.Equal(money += amount, StatusManager.GetMoney());
            }
            Assert.Equal(3, Runner.Log.Count(l => l.StartsWith("[sound] sePurchase")));

            UnityPurchasing.ApproveNextPurchase();
            Do("press MyIAPManager.OnPurchaseClicked subscription");
            // The approved subscription credits 5,555.
            Assert.Equal(money + 5555, StatusManager.GetMoney());
            Do("press Purchaser.RestorePurchases");
            Assert.True(Printed("RestorePurchases FAIL. Not supported on this platform. Current = Android"));
        }
    }

    /// <summary>
    /// Covers the sign-in attempt and the ad plug-in calls that the game makes from its start
    /// scene.
    /// </summary>
    public class SignInAndGameFeatTests : Play
    {
        [Fact]
        public void SignInFailsOnAMachineWithNoAccount()
        {
            Start();
            // Asking for the leaderboard on a machine with no account logs the request and shows
            // the sign-in failure text.
            Do("wait 0.05", "press GoogleServiceManager.ShowLeaderBoard");
            Assert.Equal("サインイン失敗", Find<Text>("TextSignIn").text);
            Assert.True(Printed("[sign-in] leaderboard asked"));
        }

        [Fact]
        public void GameFeatCallsThePlugInAndLogsItsPopupCallbacks()
        {
            Start();
            Do("wait 0.05");
            // Three icon ads of the same size are placed at x 108, 216 and 324, taken from the
            // argument text after the Java object in each logged call.
            Assert.Equal(new[] { "108, 106, 108, 160", "108, 106, 216, 160", "108, 106, 324, 160" },
                Runner.Log.Where(l => l.Contains(".setIconAd(")).Select(l => l.Split("AndroidJavaObject, ")[1].TrimEnd(')')));
            // The icon load is called, and the init call is logged exactly twice.
            Assert.True(Printed("MainActivity.loadIconAd(") && Runner.Log.Count(l => l.Contains(".initGameFeat(")) == 2);

            var camera = UnityEngine.Object.FindObjectOfType<GameFeatController>().gameObject;
            // A pause stops the icon ads and the resume activates and restarts them, which comes
            // first in the call order checked below.
            camera.SendMessage("OnApplicationPause", true);
            camera.SendMessage("OnApplicationPause", false);
            Do("press GameFeatController.showWall", "press GameFeatController.loadPoupGF", "press GameFeatDemo.showFull");
            // Method names are taken in log order from the first stopIconAd on, with
            // currentActivity lookups dropped.
            Assert.Equal(new[] { "stopIconAd", "activateGF", "startIconAd", "showWallAds", "setPopupProbability", "loadPopupAd", "showFullAds" },
                Runner.Log.SkipWhile(l => !l.Contains("stopIconAd")).Where(l => !l.Contains("currentActivity")).Select(l => l.Split('(')[0].Split('.').Last()));
            Assert.True(Printed("loadPopupAd(UnityEngine.AndroidJavaObject, Main Camera)"));

            camera.SendMessage("didShowGameFeatPopup", "");
            camera.SendMessage("failGameFeatPopupData", "");
            // The show and fail popup callbacks only log, and only the finish callback asks the
            // engine to quit.
            Assert.True(Printed("[log] didShowGameFeatPopup") && Printed("[log] failGameFeatPopupData") && !Engine.QuitRequested);
            camera.SendMessage("didFinishGameFeatPopup", "");
            Assert.True(Engine.QuitRequested);
        }
    }
}
