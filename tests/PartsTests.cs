/*
 * Checks smaller scene parts on their own: the lobby's three-page how-to panel, the music manager
 * moving from its before-play loop to the playing and after-play tracks, and the FPS label in the
 * single-player scene.
 */
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class PartsTests : Play
    {
        [Fact]
        public void HowToShowsEachPageInTurnAndClosesAfterTheLast()
        {
            Start("EvroRex_Lobby");
            Do("wait 0.1");
            Assert.Null(GameObject.Find("PanelHowTo"));
            Do("press ButtonHowTo");
            Assert.NotNull(GameObject.Find("ImageHowTo1"));
            Assert.NotNull(GameObject.Find("TextHowTo1"));
            Assert.Null(GameObject.Find("TextHowTo2"));
            Do("press ButtonHowToNext");
            Assert.Null(GameObject.Find("ImageHowTo1"));
            // Each Next press replaces the page's image and text with the next pair; after page 3
            // the whole panel closes.
            Assert.Equal("How to play (2/3)", Find<Text>("TextHowTo2").text);
            Do("press ButtonHowToNext");
            Assert.NotNull(GameObject.Find("ImageHowTo3"));
            Do("press ButtonHowToNext");
            Assert.Null(GameObject.Find("PanelHowTo"));
        }

        [Fact]
        public void GameMusicPlaysTheBeforeTrackAtStartThenTheOthersAndStops()
        {
            Start("EvroRex_Lobby");
            Do("wait 0.1");
            Assert.True(Printed("[sound] BeforePlayingMusic (GameMusicManager, loop"));
            Do("press GameMusicManager.PlayNowPlayingMusic");
            Assert.True(Printed("[sound] NowPlayingMusic (GameMusicManager, loop"));
            // The after-play track is logged with a volume rather than a loop, and StopMusic
            // leaves the source not playing.
            Do("press GameMusicManager.PlayAfterPlayingMusic", "press GameMusicManager.StopMusic");
            Assert.True(Printed("[sound] AfterPlayingMusic (GameMusicManager, volume"));
            Assert.False(Find<AudioSource>("GameMusicManager").isPlaying);
        }

        [Fact]
        public void FpsLabelShowsTheFramesOfEachSecond()
        {
            Start("EvroRex_Single");
            Do("wait 0.5");
            Assert.Equal(60, Application.targetFrameRate);
            // The label stays empty until a full second has been counted, then shows the frames of
            // that second: 60 or 61 at a target of 60.
            Assert.Equal("", Find<Text>("TextFPS").text);
            Do("wait 0.6");
            Assert.Matches(@"^\[FPS\] (60|61)$", Find<Text>("TextFPS").text);
        }
    }
}
