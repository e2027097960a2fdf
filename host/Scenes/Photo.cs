// The photo scene: the photo camera over the dressed character (carrying ScreenCapture), its zoom slider,
// the confirm panel with the upload toggle, the background image PhotoSpace cycles, and the cloud
// upload's info line.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the photo scene. The main camera is placed over the dressed character and given
        /// ScreenCapture. A zoom slider and four main buttons sit on the main canvas, and a confirm
        /// panel holds the preview image, the messages, the upload toggle and save and cancel.
        /// PhotoCameraController receives all of these with CloudPictures, and the buttons are
        /// wired last by name under the canvas.
        /// </summary>
        [Scene("PhotoSpace")]
        static void PhotoSpace()
        {
            Common();
            var buttons = Buttons();
            // Camera.main must exist once Common has run; this code places the camera 2 units up
            // and turns it half a turn about y.
            var camera = Camera.main;
            camera.transform.position = new Vector3(-0.75f, 2f, 2f);
            camera.transform.rotation = Quaternion.Euler(0, 180, 0);
            var capture = Add<ScreenCapture>(camera.gameObject);
            Costumes(Girl());

            var canvas = Obj("Canvas");
            // PhotoSpace gets the background image and three sprites, room, town and beach, in
            // that order.
            Set(Add<PhotoSpace>(canvas), ("backGroundImage", Add<Image>("BackGround", canvas)),
                ("backGroundSprites", new[] { Asset<Sprite>("BackGroundRoom"), Asset<Sprite>("BackGroundTown"), Asset<Sprite>("BackGroundBeach") }));

            var main = Obj("CanvasMain", canvas);
            foreach (var b in new[] { "ButtonCapture", "ButtonChangeMode", "ButtonBackGround", "ButtonBack" }) Add<Button>(b, main);
            var zoom = Add<Slider>("SliderZoom", main);
            // The slider runs from 20 to 60 and starts at 60; the controller below is given maxFov
            // 20 and minFov 60, the same two bounds.
            zoom.minValue = 20f; zoom.maxValue = 60f; zoom.value = 60f;

            var confirm = Obj("PanelConfirm", canvas);
            var msg = Txt("TextConfirmMsg", confirm);
            msg.text = "この写真を保存しますか？";
            var upload = Txt("TextConfirmUlSNS", confirm);
            upload.text = "ゲーム内SNSに投稿する";
            foreach (var b in new[] { "ButtonSave", "ButtonCancel" }) Add<Button>(b, confirm);

            // The gallery's title text is not shown in this scene (CloudPictures skips a missing one).
            var noTitle = Txt("TextTitle", canvas);
            noTitle.enabled = false;
            var cloud = Set(Add<CloudPictures>("CloudPictures", canvas), ("textTitle", noTitle),
                ("textWarning", Txt("TextWarning", confirm)), ("textLoadInfo", Txt("TextLoadInfo", canvas)));

            // The sound manager is the global SoundEffectManager on an object that also holds its
            // AudioSource.
            var photo = Set(Add<PhotoCameraController>("PhotoCameraController"),
                ("_camera", camera), ("_cloudPictures", cloud), ("_screenCapture", capture),
                ("_soundMgr", Add<SoundEffectManager>(Add<AudioSource>("SoundEffectManager").gameObject)),
                ("_zoomSlider", zoom), ("_tglUploadCloud", Add<Toggle>("ToggleUploadCloud", confirm)),
                ("m_img", Add<Image>("ImageCapture", confirm)), ("m_textConfirmMsg", msg), ("m_textConfirmUlSNS", upload),
                ("m_panelConfirm", confirm), ("m_mainCanvas", main), ("maxFov", 20f), ("minFov", 60f));
            // Each name must match a button created above under the canvas, because FindDeep looks
            // it up there.
            foreach (var (button, call) in new (string, UnityAction)[] { ("ButtonCapture", photo.Capture), ("ButtonChangeMode", photo.ChangeMode),
                ("ButtonBackGround", canvas.GetComponent<PhotoSpace>().ChangeBackGround), ("ButtonSave", photo.SaveScreenshot), ("ButtonCancel", photo.CancelSave),
                ("ButtonBack", buttons.GoToTitle) })
                On(canvas.FindDeep(button).GetComponent<Button>(), call);
        }
    }
}
