using Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class TitleTests : Play
    {
        [Fact]
        public void SavedOutfitIsPutOnTheCharacter()
        {
            Start();
            Do("wait 0.1");
            // The saved outfit shows the Heel object on the character and not the Boots one.
            Assert.True(GameObject.Find("Girl_Player/Heel") != null);
            Assert.Null(GameObject.Find("Girl_Player/Boots"));
        }

        [Fact]
        public void PanelsShowAndTheOthersComeBackHalfASecondAfterHiding()
        {
            Start();
            Do("wait 1.1", "press ButtonPlay");
            Assert.NotNull(GameObject.Find("PanelPlayMode"));
            Assert.Null(GameObject.Find("Logo"));
            // Back hides the play-mode panel, but the logo returns only between 0.4 and 0.6 s
            // later.
            Do("press ButtonBack", "wait 0.4");
            Assert.Null(GameObject.Find("Logo"));
            Do("wait 0.2");
            Assert.NotNull(GameObject.Find("Logo"));

            Do("press ButtonOption");
            Assert.NotNull(GameObject.Find("PanelOption"));
            Assert.Null(GameObject.Find("PanelStart"));
        }

        [Fact]
        public void PreLoadingWaitsWithDotsThenUnlocks()
        {
            Start();
            Do("wait 0.1");
            Assert.StartsWith("Please wait.", Find<Text>("TextPleaseWait").text);
            // The waiting text grows dots until the lock panel is gone, by 1.3 s after start.
            Do("wait 1.2");
            Assert.Null(GameObject.Find("PanelLock"));
        }

        [Fact]
        public void GoToShowsTheLoadingCanvasWithAdviceAndLoadsTheScene()
        {
            Start();
            // GoToTitle shows the loading canvas with an advice label and a hint; about a second
            // in, the bar is partly filled, and once loading ends the log holds two title entries
            // and the advice label is gone.
            Do("wait 0.1", "press ButtonManager.GoToTitle", "wait 0.5");
            Assert.Equal("Advice from [REI ASHIGAKI]", Find<Text>("LabelAdvice").text);
            Assert.NotEmpty(Find<Text>("TextHint").text);
            Do("wait 0.52");
            Assert.InRange(Find<Slider>("LoadingBar").value, 0.1f, 0.9f);
            Do("wait 0.5");
            Assert.Equal(2, Host.Runner.Log.FindAll(l => l == "[scene] title").Count);
            Assert.Null(GameObject.Find("LabelAdvice"));
        }

        [Fact]
        public void GoToWithAdsShowsAnAdThenLoadsTheScene()
        {
            Start();
            // The ad video is shown, and then the single-player scene loads, both within 1.5 s.
            Do("wait 0.1", "press ButtonManager.GoToEvroRexSingleWithAds", "wait 1.5");
            Assert.True(Printed("[ad] video shown"));
            Assert.True(Printed("[scene] EvroRex_Single"));
        }

        [Fact]
        public void OptionsSaveQualityAndSwitchSoundOpenReviewAndQuit()
        {
            Start();
            // High quality is saved as its enum value under QualityLevel and sets the screen width
            // to 1080.
            Do("wait 1.1", "press ButtonOption", "press ButtonQualityHigh");
            Assert.Equal((int)StatusManager.QualityLevel.High, PlayerPrefs.GetInt("QualityLevel"));
            Assert.Equal(1080, Screen.width);

            // Bgm off mutes the music source and voice off clears IsVoiceEnable; each MusicToggle
            // press flips the volume between 0 and 1.
            Do("press ButtonBgmOff", "press ButtonVoiceOff", "wait 0.1");
            Assert.False(StatusManager.IsVoiceEnable);
            Assert.Equal(0, Find<AudioSource>("BgmManager").volume);
            Do("press ButtonBgmOn", "wait 0.1");
            Assert.Equal(1, Find<AudioSource>("BgmManager").volume);
            Do("press BgmManager.MusicToggle", "wait 0.1");
            Assert.Equal(0, Find<AudioSource>("BgmManager").volume);
            Do("press BgmManager.MusicToggle", "wait 0.1");
            Assert.Equal(1, Find<AudioSource>("BgmManager").volume);

            Do("press ButtonReview");
            Assert.True(Printed("[url] https://play.google.com/store/apps/details?id=ralroro.evrorex"));
            // Quit only asks the engine to quit, which the test reads from QuitRequested.
            Do("press ButtonQuit");
            Assert.True(Engine.QuitRequested);
        }
    }
}
