/*
 * Starts the game twice. The first start grants 5,000 money, level 1 with 100 exp to the next
 * level, and starter top 4037 owned and equipped. The second start, after low quality is chosen,
 * grants nothing again and applies the quality, shown by a screen width of 324.
 */
using Common;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LaunchTests : Play
    {
        [Fact]
        public void FirstStartGivesTheStarterOutfitAndMoneyOnceAndEachStartAppliesTheQuality()
        {
            Start();
            Do("wait 0.1");
            Assert.Equal(5000, StatusManager.GetMoney());
            Assert.Equal(1, PlayerPrefs.GetInt("LaunchCount"));
            Assert.Equal((1, 100), (StatusManager.GetLevel(), StatusManager.GetNextExp()));
            Assert.Equal(1, PlayerPrefs.GetInt("has_4037"));
            Assert.Equal(4037, PlayerPrefs.GetInt("equip_Upper"));

            StatusManager.SetQualityLevel(StatusManager.QualityLevel.Low);
            Start();
            Do("wait 0.1");
            Assert.Equal(5000, StatusManager.GetMoney());
            Assert.Equal(1, PlayerPrefs.GetInt("LaunchCount"));
            Assert.Equal(324, Screen.width);
        }
    }
}
