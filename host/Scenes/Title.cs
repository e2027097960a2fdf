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
            // The loading canvas built here is shared: LoadingAdvice fills its advice and hint
            // texts, and ButtonManager gets the same canvas with its bar and message.
            var loading = Obj("CanvasLoading");
            Set(Add<LoadingAdvice>(loading), ("labelTitle", Txt("LabelAdvice", loading)), ("textHint", Txt("TextHint", loading)));
            // The ButtonManager returned here is what each scene's navigation buttons are bound
            // to, so Buttons must run before any On call that uses it.
            return Set(Add<ButtonManager>("ButtonManager"),
                ("_canvasLoading", loading),
                ("_loadingBar", Add<Slider>("LoadingBar", loading)),
                ("_loadingMessage", Txt("LoadingMessage", loading)));
        }

        [Scene("title")]
        static void Title()
        {
            Common();
            var buttons = Buttons();
            // The AudioSource goes on the BgmManager's own object, so the music manager and its
            // player share one object.
            Add<AudioSource>(Add<BgmManager>("BgmManager").gameObject);

            // The girl is built once, and her costumes become Launch's equip item table.
            var girl = Girl();
            Set(Add<Launch>("Launch"), ("m_equipItemDic", Costumes(girl)));

            var canvas = Obj("Canvas");
            var logo = Obj("Logo", canvas);
            var start = Obj("PanelStart", canvas);
            var playMode = Obj("PanelPlayMode", canvas, null, false);
            var option = Obj("PanelOption", canvas, null, false);
            // The menu controller holds each panel together with the Animator that shows and hides
            // it. The logo and start panel are listed as the panels to hide when either the
            // play-mode panel or the option panel is shown.
            var menu = Set(Add<TitleMenuController>(canvas),
                ("m_panelPlayMode", playMode), ("m_animPlayModePanel", Anim(playMode, ShowHide())),
                ("m_panelOption", option), ("m_animOptionPanel", Anim(option, ShowHide())),
                ("m_hidePanelsWhenPlayModeShown", new[] { logo, start }),
                ("m_hidePanelsWhenOptionShown", new[] { logo, start }));
            // Start-panel buttons only open panels through the menu.
            On(Add<Button>("ButtonPlay", start), menu.ShowPanelPlayMode);
            On(Add<Button>("ButtonOption", start), menu.ShowPanelOption);
            // The play-mode buttons lead to other scenes through ButtonManager; only Back, further
            // down, goes through the menu.
            On(Add<Button>("ButtonSingle", playMode), buttons.GoToEvroRexLobby);
            On(Add<Button>("ButtonMulti", playMode), buttons.GoToEvroRexMulti);
            On(Add<Button>("ButtonCloset", playMode), buttons.GoToEvroRexCloset);
            On(Add<Button>("ButtonGacha", playMode), buttons.GoToEvroRexGacha);
            On(Add<Button>("ButtonCollection", playMode), buttons.GoToEvroRexCollection);
            On(Add<Button>("ButtonPhotoSpace", playMode), buttons.GoToPhotoSpace);
            On(Add<Button>("ButtonSNS", playMode), buttons.GoToSNS);
            On(Add<Button>("ButtonSalon", playMode), buttons.GoToSalon);
            On(Add<Button>("ButtonBack", playMode), menu.HidePanelPlayMode);
            On(Add<Button>("ButtonQualityLow", option), buttons.SetResolution_Low);
            On(Add<Button>("ButtonQualityMid", option), buttons.SetResolution_Mid);
            // The high-quality button calls SetResolution_This, not a method named for high.
            On(Add<Button>("ButtonQualityHigh", option), buttons.SetResolution_This);
            On(Add<Button>("ButtonBgmOn", option), buttons.SetEnableBgm);
            On(Add<Button>("ButtonBgmOff", option), buttons.SetDisableBgm);
            On(Add<Button>("ButtonVoiceOn", option), buttons.SetEnableVoice);
            On(Add<Button>("ButtonVoiceOff", option), buttons.SetDisableVoice);
            On(Add<Button>("ButtonReview", option), buttons.GoToReview);
            On(Add<Button>("ButtonQuit", option), buttons.GameQuit);
            // Close is the only option button that goes through the menu rather than
            // ButtonManager.
            On(Add<Button>("ButtonClose", option), menu.HidePanelOption);

            var lockPanel = Obj("PanelLock", canvas);
            // PreLoading is given the lock panel and the wait message that sits inside it.
            Set(Add<PreLoading>(canvas), ("textMessage", Txt("TextPleaseWait", lockPanel)), ("lockPanel", lockPanel));

            // The version text sits in the option panel, so it can be seen only while that panel
            // is open.
            Set(Add<SetTextOfRecord>(Txt("TextVersion", option).gameObject), ("type", SetTextOfRecord.SetType.Version));
            // The sign-in text sits on the main canvas, outside both panels.
            Set(Add<GoogleServiceManager>("GoogleServiceManager"), ("m_textInfo", Txt("TextSignIn", canvas)));
            // The GameFeat plug-in sends its popup callbacks to an object named "Main Camera"; it is kept
            // across scenes, so it is not the camera itself.
            Add<GameFeatController>("Main Camera");
            Add<GameFeatDemo>("GameFeatDemo");
        }
    }
}
