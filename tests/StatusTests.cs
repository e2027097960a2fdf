/*
 * Checks the static StatusManager's saved progress: money, experience and level, difficulty
 * unlocks, and best records that change only for an improvement. The constructor starts the
 * default scene before every test, because xUnit creates a new instance for each test.
 */
using Common;
using EvroRex;
using Xunit;

namespace Tests
{
    public class StatusTests : Play
    {
        public StatusTests() { Start(); }

        [Fact]
        public void MoneyGoesUpAndDown()
        {
            int before = StatusManager.GetMoney();
            StatusManager.IncreaseMoney(1200);
            StatusManager.DecreaseMoney(7000);
            // 1200 up and 7000 down is a net loss of 5800, measured from whatever was stored
            // before.
            Assert.Equal(before - 5800, StatusManager.GetMoney());
        }

        [Fact]
        public void ExpCarriesOverLevelUps()
        {
            bool up = false;
            StatusManager.SetInitLevel();
            // From the initial level, 30 exp leaves 70 to the next level. Another 100 crosses it,
            // and the 30 carried past the threshold leaves 70 again at level 2.
            StatusManager.CalcExp(30, ref up);
            Assert.False(up);
            Assert.Equal(70, StatusManager.GetNextExp());
            StatusManager.CalcExp(100, ref up);
            Assert.True(up);
            Assert.Equal(2, StatusManager.GetLevel());
            Assert.Equal(70, StatusManager.GetNextExp());
            // Setting a lower level does not bring the current level down.
            StatusManager.SetPlayerLevel(1);
            Assert.Equal(2, StatusManager.GetLevel());
        }

        [Fact]
        public void DifficultiesUnlockOneByOne()
        {
            StatusManager.UnLockDifficult(TournamentInformation.DifficultyType.Normal);
            Assert.True(StatusManager.GetIsUnLock(TournamentInformation.DifficultyType.Normal));
            Assert.False(StatusManager.GetIsUnLock(TournamentInformation.DifficultyType.Hard));
        }

        [Fact]
        public void OnlyBetterRecordsAreSaved()
        {
            var easy = TournamentInformation.DifficultyType.Easy;
            // Clear times keep the lowest value: 95 after 90 is refused and 80 is kept. High
            // scores must be strictly higher, so a repeated 500 is refused. The endless clear
            // count keeps its maximum.
            Assert.True(StatusManager.SetClearTime(easy, 90f));
            Assert.False(StatusManager.SetClearTime(easy, 95f));
            Assert.True(StatusManager.SetClearTime(easy, 80f));
            Assert.Equal(80f, StatusManager.GetClearTime(easy));

            Assert.True(StatusManager.SetHighScore(easy, 500));
            Assert.False(StatusManager.SetHighScore(easy, 500));
            Assert.Equal(500, StatusManager.GetHighScore(easy));

            StatusManager.SetEndlessClearCount(4);
            StatusManager.SetEndlessClearCount(2);
            Assert.Equal(4, StatusManager.GetEndlessClearCount());
        }
    }
}
