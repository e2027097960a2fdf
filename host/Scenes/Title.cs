// The title scene: the start of the game (Launch), the play-mode and option menus, the loading canvas.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>What every menu scene holds: the ad manager that ButtonManager finds by name, and the camera.</summary>
        static void Common()
        {
            Add<AdvertiseManager>("AdvertiseManager");
            Add<Camera>("Main Camera", null, "MainCamera");
        }

        /// <summary>ButtonManager with its loading canvas, bar and message.</summary>
        static ButtonManager Buttons()
        {
            var loading = Obj("CanvasLoading");
            Set(Add<LoadingAdvice>(loading), ("labelTitle", Txt("LabelAdvice", loading)), ("textHint", Txt("TextHint", loading)));
            return Set(Add<ButtonManager>("ButtonManager"),
                ("_canvasLoading", loading),
                ("_loadingBar", Add<Slider>("LoadingBar", loading)),
                ("_loadingMessage", Txt("LoadingMessage", loading)));
        }

        [Scene("title")]
        static void Title()
        {
            Common();
            Buttons();
            Add<AudioSource>(Add<BgmManager>("BgmManager").gameObject);

            var girl = Girl();
            Set(Add<Launch>("Launch"), ("m_equipItemDic", Costumes(girl)));

            var canvas = Obj("Canvas");
            var logo = Obj("Logo", canvas);
            var start = Obj("PanelStart", canvas);
            Add<Button>("ButtonPlay", start);
            Add<Button>("ButtonOption", start);
            var playMode = Obj("PanelPlayMode", canvas, null, false);
            foreach (var b in new[] { "ButtonSingle", "ButtonMulti", "ButtonCloset", "ButtonGacha", "ButtonBack" }) Add<Button>(b, playMode);
            var option = Obj("PanelOption", canvas, null, false);
            foreach (var b in new[] { "ButtonQualityLow", "ButtonQualityMid", "ButtonQualityHigh", "ButtonBgmOn", "ButtonBgmOff", "ButtonVoiceOn", "ButtonVoiceOff", "ButtonReview", "ButtonQuit" })
                Add<Button>(b, option);
            Set(Add<TitleMenuController>(canvas),
                ("m_panelPlayMode", playMode), ("m_animPlayModePanel", Anim(playMode)),
                ("m_panelOption", option), ("m_animOptionPanel", Anim(option)),
                ("m_hidePanelsWhenPlayModeShown", new[] { logo, start }),
                ("m_hidePanelsWhenOptionShown", new[] { logo, start }));

            var lockPanel = Obj("PanelLock", canvas);
            Set(Add<PreLoading>(canvas), ("textMessage", Txt("TextPleaseWait", lockPanel)), ("lockPanel", lockPanel));

            Set(Add<SetTextOfRecord>(Txt("TextVersion", option).gameObject), ("type", SetTextOfRecord.SetType.Version));
            Set(Add<GoogleServiceManager>("GoogleServiceManager"), ("m_textInfo", Txt("TextSignIn", canvas)));
            // The GameFeat plug-in sends its popup callbacks to an object named "Main Camera"; it is kept
            // across scenes, so it is not the camera itself.
            Add<GameFeatController>("Main Camera");
            Add<GameFeatDemo>("GameFeatDemo");
        }
    }
}
