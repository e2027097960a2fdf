/*
 * Drives single-player stages through their endings and checks what the screen, the saved
 * PlayerPrefs and the printed log show afterwards. Each test opens a stage through the shared
 * Stage helper. It wins or loses rounds with Rounds, then waits for a button of the next screen
 * before it reads texts and prefs. Some tests enter a later stage directly. They first seed
 * GamePlayManager's static run totals, because the boards of the earlier stages would otherwise
 * have set those totals.
 */
using System.Globalization;
using System.Linq;
using Common;
using EvroRex;
using UnityEngine;
using Xunit;
using Difficulty = EvroRex.TournamentInformation.DifficultyType;

namespace Tests
{
    /// <summary>The endings of a hip-sumo stage and of the tournament (EvroRex_Single): the continue, the
    /// result boards, losing the tournament, the award ceremony with the final board, and the star rows.</summary>
    public class EndingTests : SumoPlay
    {
        /// <summary>
        /// Unity's PlayerPrefs.GetInt returns 0 for a key that was never set, and the zero checks
        /// below depend on that.
        /// </summary>
        static int Pref(string key) => PlayerPrefs.GetInt(key);
        /// <summary>
        /// Counts which of row/Star1 to row/Star5 are shown, so a row with two lit stars gives 2
        /// whichever ones they are.
        /// </summary>
        static int Stars(string row) => Enumerable.Range(1, 5).Count(i => Shown(row + "/Star" + i));
        /// <summary>
        /// Reads board amounts such as "10,000" with the invariant culture, so "2,000" parses as
        /// 2000 on any machine culture; text without digits would throw.
        /// </summary>
        static int Money(string text) => int.Parse(text, NumberStyles.AllowThousands, CultureInfo.InvariantCulture);

        /// <summary>Loses both rounds of a stage and waits for the continue offer.</summary>
        void LoseToTheContinue()
        {
            Rounds(win: false);
            // The continue canvas appears only after the lost stage's ending has played, so the
            // test waits for it up to the bound instead of checking at once.
            Until(() => Shown("CanvasContinue"), 3);
        }

        /// <summary>The fighter the ceremony put on a step of the podium.</summary>
        static GameObject OnStep(string step) =>
            Object.FindObjectsOfType<EvroRexAction>().Single(a => a.transform.position == GameObject.Find(step).transform.position).gameObject;

        /// <summary>
        /// Stage 2 with 2,500 money: the continue costs 2,000, so paying leaves 500, swaps the
        /// offer for ButtonContinue, and pressing that restarts stage 2 at round 1.
        /// </summary>
        [Fact]
        public void LosingALaterStageOffersAContinueForMoney()
        {
            Stage(stage: 2);
            StatusManager.IncreaseMoney(2500);
            LoseToTheContinue();
            // The money held, the question, the ad choice and the price are all checked before any
            // button is pressed.
            Assert.Equal(("[HasMoney]", "2,500", "Do you want continue?", "Watch Ad", "2,000 money"),
                (Text("LabelHasMoney"), Text("TextHasMoney"), Text("TextContinueInfo"), Text("TextContinueAD"), Text("TextContinueMoney")));
            Do("press ButtonContinueYes_Money");
            // 2,500 − 2,000 = 500, read from the pref so the payment is known to be saved and not
            // only displayed.
            Assert.Equal(500, Pref("money"));
            Assert.True(Printed("[sound] result_money"));
            Assert.Equal(("You can Continue!", "500"), (Text("TextContinueInfo"), Text("TextHasMoney")));
            Assert.True(Shown("ButtonContinue"));
            // After payment both the money button and the refusal are hidden, leaving
            // ButtonContinue as the only way on.
            Assert.False(Shown("ButtonContinueYes_Money") || Shown("ButtonContinueNo"));
            Do("press ButtonContinue", "wait 1.5");
            // CanContinue reads false once the continue has been used.
            Assert.Equal(("STAGE 2", "Round 1", false), (Text("TextLevel"), Text("TextRoundInfo"), GamePlayManager.CanContinue));
        }

        /// <summary>
        /// Stage 3 with no money: the price shown is 3,000 against stage 2's 2,000. The money
        /// button only reports the shortfall with an error sound, the rewarded ad alone brings up
        /// ButtonContinue, and money stays 0.
        /// </summary>
        [Fact]
        public void WithoutTheMoneyTheContinueIsWonByWatchingAnAd()
        {
            Stage(stage: 3);
            LoseToTheContinue();
            Assert.Equal("3,000 money", Text("TextContinueMoney"));
            Do("press ButtonContinueYes_Money");
            Assert.Equal("You have not enough money.", Text("TextContinueMoney"));
            Assert.True(Printed("[sound] m_error"));
            Assert.False(Shown("ButtonContinue"));
            Do("press ButtonContinueYes_AD");
            // The continue is granted on the ad's Finished result.
            Assert.True(Printed("[ad] rewardedVideo shown: Finished"));
            Assert.True(Shown("ButtonContinue"));
            Assert.Equal(0, Pref("money"));
        }

        /// <summary>
        /// A won first stage shows a board whose figures must agree with the run totals
        /// GamePlayManager keeps statically.
        /// </summary>
        [Fact]
        public void AWonStageShowsItsResultBoardAndAddsToTheRun()
        {
            Stage();
            Rounds(win: true);
            Until(() => Shown("ButtonNextLevel"), 10);
            Assert.True(Shown("CanvasResult"));
            // Parsed with the invariant culture, so a comma decimal separator would fail here.
            Assert.True(float.Parse(Text("TextResultTime"), CultureInfo.InvariantCulture) > 0);
            Assert.Matches("^[SABCD]$", Text("TextResultTimeRank"));
            Assert.Matches("^[SABCD]$", Text("TextResultTechniqueRank"));
            Assert.Equal(p1.GetComponent<EvroRexAction>().GetMaxComboCount().ToString(), Text("TextResultMaxCombo"));
            Assert.Equal(GamePlayManager.TotalScoreValueInAllGame.ToString(), Text("TextResultTotalValue"));
            // The total letter maps to a rank value of 5 minus its index in "SABCD": S→5, A→4 …
            // D→1, so a B board means TotalRankInAllGame is 3.
            Assert.Equal(5 - "SABCD".IndexOf(Text("TextResultTotal")), GamePlayManager.TotalRankInAllGame);
            Assert.True(GamePlayManager.TotalTimeInAllGame > 0);
            Assert.True(Printed("[sound] result1") && Printed("[sound] result2"));
        }

        /// <summary>
        /// Endless stage 7 is won in one round. Its board counts the beaten opponents from the
        /// stage number instead of showing a time or a rank, saves that count in EndlessClearCount,
        /// and leaves the run score at 0.
        /// </summary>
        [Fact]
        public void AnEndlessStageIsWonInOneRoundAndCountsTheBeaten()
        {
            Stage(Difficulty.Endless, 7);
            Rounds(win: true, rounds: 1);
            Until(() => Shown("ButtonNextLevel"), 10);
            Assert.Equal(("Beat down 7 persons!", "Next Battle!"), (Text("TextResultTotalClearCount"), Text("TextResult")));
            Assert.Equal(p1.GetComponent<EvroRexAction>().GetMaxComboCount().ToString(), Text("TextResultMaxCombo"));
            // An endless board leaves the total and time texts empty.
            Assert.Equal(("", ""), (Text("TextResultTotal"), Text("TextResultTime")));
            Assert.Equal(7, Pref("EndlessClearCount"));
            Assert.Equal(0, GamePlayManager.TotalScoreValueInAllGame);
        }

        /// <summary>
        /// Two won rounds fill the player's star row. The result board then lights one star and
        /// plays one count-up sound per point of total rank.
        /// </summary>
        [Fact]
        public void StarRowsCountTheRoundsAndShowTheRank()
        {
            Stage();
            // The same StarMarkManager is read after each round, so IsGetAllStar must turn true
            // only after the second win.
            var row = Find<StarMarkManager>("WinStars1P");
            Assert.Equal(0, Stars("CanvasBase/WinStars1P"));
            Rounds(win: true, rounds: 1);
            Until(() => Shown("ButtonNextRound"), 3);
            // One win of two lights one star and IsGetAllStar is still false.
            Assert.Equal((1, false), (Stars("CanvasBase/WinStars1P"), row.IsGetAllStar()));
            Do("press ButtonNextRound");
            // After ButtonNextRound the countdown runs again, so the second round is played only
            // once NowPlaying is back.
            Until(() => GamePlayManager.NowPlaying, 8);
            Rounds(win: true, rounds: 1);
            Until(() => Shown("ButtonNextLevel"), 10);
            // Two wins fill the player's row while the CPU's row stays at 0.
            Assert.Equal((2, true, 0), (Stars("CanvasBase/WinStars1P"), row.IsGetAllStar(), Stars("CanvasBase/WinStars2P")));
            int rank = GamePlayManager.TotalRankInAllGame;
            Assert.Equal(rank, Stars("CanvasResult/ResultStars"));
            // A rank of 3 gives three result stars and three star_count_up log lines.
            Assert.Equal(rank, Host.Runner.Log.Count(l => l.StartsWith("[sound] star_count_up (ResultStars")));
        }

        /// <summary>
        /// Refusing the continue at stage 2 ends the tournament. It shows the loss, pays and saves
        /// a 2,000 consolation prize from 0 money, and offers retry and back.
        /// </summary>
        [Fact]
        public void RefusingTheContinueLosesTheTournamentWithAConsolationPrize()
        {
            Stage(stage: 2);
            GamePlayManager.TotalScoreValueInAllGame = 1500; // as the first stage's board left the run
            LoseToTheContinue();
            Do("press ButtonContinueNo");
            Assert.False(Shown("CanvasContinue"));
            Until(() => Shown("ButtonRetry"), 5);
            Assert.Equal(("Lost in the tournament...", "Get prize  2,000 money"), (Text("TextResult"), Text("TextResultPrize")));
            Assert.Equal(2000, Pref("money"));
            Assert.True(Printed("[sound] m_loose") && Printed("[sound] m_gameOverMusic") && Printed("[sound] result_money"));
            Assert.True(Shown("ButtonBack") && Shown("PanelForLoose"));
            // Losing the tournament resets the run: the stage goes back to 1 and the total score
            // to 0.
            Assert.Equal((1, 0), (GamePlayManager.StageNo, GamePlayManager.TotalScoreValueInAllGame));
        }

        /// <summary>
        /// By these data stage 3 is the semi-final and stage 4 the final. Refusing the continue
        /// there leads to ButtonGoToAward instead of a retry, with a place in place of a prize, no
        /// money paid and the stage number kept.
        /// </summary>
        [Theory]
        [InlineData(3, "You are 3rd!!")]
        [InlineData(4, "You are 2nd!!!")]
        public void LosingTheSemiFinalOrTheFinalStillWinsAPlace(int stage, string place)
        {
            Stage(stage: stage);
            LoseToTheContinue();
            Do("press ButtonContinueNo");
            Until(() => Shown("ButtonGoToAward"), 10);
            Assert.Equal(place, Text("TextResult"));
            Assert.True(Shown("CanvasResult"));
            // A lost stage shows "-" for its time rank.
            Assert.Equal("-", Text("TextResultTimeRank"));
            Assert.Equal(GamePlayManager.TotalScoreValueInAllGame.ToString(), Text("TextResultTotalValue"));
            Assert.False(Shown("ButtonRetry"));
            Assert.Equal((stage, 0), (GamePlayManager.StageNo, Pref("money")));
        }

        /// <summary>
        /// Each row gives a difficulty, the stored best time (0 counts as none yet), the pref it
        /// unlocks, the player level reached and the base prize.
        /// </summary>
        [Theory]
        [InlineData(Difficulty.Easy, 0f, "UnLockNormal", 5, 10000)]
        [InlineData(Difficulty.Normal, 0.01f, "UnLockHard", 10, 30000)]
        public void TheChampionIsAwardedAndTheRecordsAreSaved(Difficulty difficulty, float record, string unlocked, int level, int prize)
        {
            // Easy's final is stage 4, the other difficulties' final is stage 5.
            Stage(difficulty, difficulty == Difficulty.Easy ? 4 : 5);
            // No real run beats 0.01, so Normal shows that an old record is kept, while 0 is
            // replaced by the new time.
            PlayerPrefs.SetFloat("ClearTime" + difficulty, record);
            GamePlayManager.TotalRankInAllGame = 12; // as the earlier stages' boards left the run
            // realtimeSinceStartup counts wall time through the pause, so played is an upper bound
            // for the recorded clear time.
            float start = Time.realtimeSinceStartup;
            Do("press GamePlayManager.GamePause", "wait 20", "press GamePlayManager.GameResume"); // the stage clock runs on in a pause
            Rounds(win: true, stun: difficulty != Difficulty.Easy);
            float played = Time.realtimeSinceStartup - start;
            Until(() => Shown("ButtonGoToAward"), 10);
            Assert.Equal("You are Champion!!", Text("TextResult"));
            // The finalist's shown name without spaces must be the suffix of the CPU object that
            // stands on the second step.
            var finalist = Text("TextDifficulty").Replace(" ", "");
            // Taken before the ceremony, because the prize bonus is computed from this rank.
            int rank = GamePlayManager.TotalRankInAllGame;
            Do("press ButtonGoToAward", "wait 2.1");
            Assert.True(Printed("[sound] m_champion"));
            Assert.True(Find<Camera>("AwardCamera").enabled && Shown("VictoryStand") && Shown("AwardConfetti"));
            Assert.False(Shown("RingRopes") || Shown("ButtonGoToAward"));
            Assert.Equal(p1, OnStep("Stand1st"));
            Assert.StartsWith("CPU_" + finalist, OnStep("Stand2nd").name);
            var third = OnStep("Stand3rd");
            Do("wait 3");
            // Three more seconds later all three fighters on the podium are in their Win state.
            Assert.True(In(p1, "Win") && In(OnStep("Stand2nd"), "Win") && In(third, "Win"));
            Until(() => Shown("ButtonHome"), 20);
            Assert.True(Shown("Img1st"));
            float time = float.Parse(Text("TextLastResultTime"), CultureInfo.InvariantCulture);
            // The clear time includes the 20-second pause, so it lies between 20 and the wall time
            // measured around the play.
            Assert.InRange(time, 20, played);
            Assert.Equal(record == 0, Shown("ImgNewRecordTime"));
            // With no record the new time is saved and "new record" shows; with 0.01 the old value
            // stays and the image is hidden.
            Assert.Equal(record == 0 ? time : record, PlayerPrefs.GetFloat("ClearTime" + difficulty));
            Assert.Equal((1, level), (Pref(unlocked), Pref("playerLevel")));
            // A champion's bonus is 200 per rank point. If the final adds 3 to the seeded 12, rank
            // is 15 and Easy pays 10,000 + 3,000 = 13,000.
            Assert.Equal((prize, rank * 200), (Money(Text("TextLastResultPrizeBase")), Money(Text("TextLastResultPrizeBonus"))));
            Assert.Equal(prize + rank * 200, Money(Text("TextLastResultPrizeTotal")));
            Assert.Equal(prize + rank * 200, Pref("money"));
        }

        /// <summary>
        /// Losing the final and refusing the continue still reaches the ceremony, with the player
        /// on the second step. Its final board records the high score, a rank letter and stars from
        /// rank / 4, and a smaller prize.
        /// </summary>
        [Fact]
        public void SecondPlaceIsAwardedAndKeepsTheHighScore()
        {
            Stage(stage: 4);
            GamePlayManager.TotalScoreValueInAllGame = 4500;
            GamePlayManager.TotalRankInAllGame = 9; // as the three earlier boards left the run
            LoseToTheContinue();
            Do("press ButtonContinueNo");
            Until(() => Shown("ButtonGoToAward"), 10);
            var finalist = Text("TextDifficulty").Replace(" ", "");
            int score = GamePlayManager.TotalScoreValueInAllGame, rank = GamePlayManager.TotalRankInAllGame;
            Do("press ButtonGoToAward", "wait 2.1");
            Assert.Equal(p1, OnStep("Stand2nd"));
            Assert.StartsWith("CPU_" + finalist, OnStep("Stand1st").name);
            Until(() => Shown("ButtonHome"), 20);
            // HighScoreEasy was never set, so this run's score is a new record.
            Assert.True(Shown("Img2nd") && Shown("ImgNewRecordScore"));
            Assert.Equal(("Missed the Rank 1st...", score.ToString()), (Text("TextLastResultTime"), Text("TextLastResultTotalScoreValue")));
            Assert.Equal(score, Pref("HighScoreEasy"));
            // Integer division picks the letter: rank 9 gives 9 / 4 = 2, index 5 − 2 = 3, letter
            // C, and a rank below 4 gives index 5, the "-" entry.
            Assert.Equal("SABCD-"[5 - rank / 4], Text("TextLastResultTotal")[0]);
            Assert.Equal(rank / 4, Stars("CanvasResultAll/LastResultStars"));
            // Second place pays 5,000 plus 100 per rank point, half the champion's rate, so rank 9
            // gives 5,900.
            Assert.Equal(("5,000", rank * 100), (Text("TextLastResultPrizeBase"), Money(Text("TextLastResultPrizeBonus"))));
            Assert.Equal(5000 + rank * 100, Pref("money"));
            // Going home and choosing Easy again starts a new run at stage 1.
            Do("press ButtonHome", "wait 1.5", "press ButtonEasy", "wait 2.5");
            Assert.Equal("STAGE 1", Text("TextLevel"));
        }
    }
}
