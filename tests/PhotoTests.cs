/*
 * Exercises the photo feature against files under the test data folder. It covers the capture
 * confirm dialog, saving to a device folder and copying to a store folder, camera drag, turn and
 * zoom, background cycling, and the gallery that pages through stored pictures with a per-page
 * cache. Png makes a small blank image, so pictures can be put into the store directly through
 * SaveToCloud. The failure messages are triggered by breaking the store's files on disk.
 */
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class PhotoTests : Play
    {
        /// <summary>
        /// A 4 by 6 RGB texture without mipmaps, encoded as PNG; only its validity as a picture
        /// matters, not its content.
        /// </summary>
        static byte[] Png() => new Texture2D(4, 6, TextureFormat.RGB24, false, false).EncodeToPNG();
        string SdCard => Path.Combine(Data, "sdcard", "SweetDevil");

        [Fact]
        public void CaptureConfirmsAndSaveWritesTheFileAndUploadsIt()
        {
            Start();
            // The play menu leads into the photo space, and 1.5 s lets it load before the capture.
            Do("wait 1.1", "press ButtonPlay", "press ButtonPhotoSpace", "wait 1.5", "press ButtonCapture", "wait 0.1");
            Assert.True(Printed("[sound] seCameraShutter"));
            Assert.Equal("Do you save this picture?", Find<Text>("TextConfirmMsg").text);
            Assert.NotNull(Find<Image>("ImageCapture").sprite);
            Assert.Null(GameObject.Find("CanvasMain"));
            Do("press ButtonCancel");
            Assert.NotNull(GameObject.Find("CanvasMain"));
            // Cancel returns to the main canvas without writing anything, so the device folder
            // does not exist yet.
            Assert.False(Directory.Exists(SdCard));

            // With the toggle switched on before Save, the saved file appears in the device folder
            // and, under the same name, in the store folder.
            Do("press ButtonCapture", "wait 0.1", "press Toggle.set_isOn true", "press ButtonSave", "wait 0.1");
            var saved = Directory.GetFiles(SdCard, "sweetdevil_*.png").Single();
            Assert.True(File.Exists(Path.Combine(Data, "NCMB", Path.GetFileName(saved))));
            Assert.Equal("Upload picture success!", Find<Text>("TextLoadInfo").text);
            Assert.Null(GameObject.Find("PanelConfirm"));
            Assert.NotNull(GameObject.Find("CanvasMain"));
        }

        [Fact]
        public void DragPansOrTurnsTheCameraAndTheSliderZooms()
        {
            Start("PhotoSpace");
            var cam = Find<Camera>("Main Camera");
            var start = cam.transform.rotation;
            // Two full-width horizontal drags in the starting mode leave the camera at (0, 2, 2).
            Do("wait 0.1", "drag 0 960 1080 960", "drag 0 960 1080 960");
            Assert.Equal(new Vector3(0f, 2f, 2f), cam.transform.position);

            // After ChangeMode, a vertical drag of half the screen height turns the camera 9
            // degrees about x and leaves its position unchanged.
            Do("press ButtonChangeMode", "drag 540 960 540 1920");
            Assert.Equal(new Vector3(0f, 2f, 2f), cam.transform.position);
            Assert.Equal((Quaternion.Euler(9f, 0f, 0f) * start).eulerAngles, cam.transform.rotation.eulerAngles);

            Find<Slider>("SliderZoom").value = 20f;
            // Zoom sets the field of view to the slider's value; Wide then raises it by one, from
            // 20 to 21.
            Do("wait 0.1", "press PhotoCameraController.Zoom");
            Assert.Equal(20f, cam.fieldOfView);
            Do("press PhotoCameraController.Wide");
            Assert.Equal(21f, cam.fieldOfView);
        }

        [Fact]
        public void ChangeBackGroundCyclesTheSprites()
        {
            Start("PhotoSpace");
            Do("wait 0.05");
            // Select is lazy, so the presses run only when Assert.Equal enumerates shown: one
            // press, then one read, four times, cycling Room, Town, Beach and back to Room.
            var shown = Enumerable.Range(0, 4).Select(_ =>
            {
                Do("press ButtonBackGround");
                return Find<Image>("BackGround").sprite.name;
            });
            Assert.Equal(new[] { "BackGroundRoom", "BackGroundTown", "BackGroundBeach", "BackGroundRoom" }, shown);
        }

        [Fact]
        public void GalleryPagesThroughTheStoreAndKeepsWhatItFetched()
        {
            Start("SNS");
            Do("wait 0.1");
            foreach (var name in new[] { "a.png", "b.png" }) Find<CloudPictures>("Canvas").SaveToCloud(Png(), name);
            Sprite Shown() => GameObject.Find("List").transform.GetChild(0).GetComponent<Image>().sprite;

            Do("press ButtonRefresh", "wait 0.1");
            var newest = Shown();
            Do("press ButtonNext", "wait 0.1");
            Assert.NotSame(newest, Shown());

            // Clearing the log lets the next check see only the lines from going back; the absence
            // of a no-cache line and the same sprite show that the earlier page came from the
            // cache.
            Runner.Log.Clear();
            Do("press ButtonPrevious", "wait 0.1");
            Assert.Same(newest, Shown());
            Assert.False(Printed("No cache picture."));

            // Going back from the first page shows a latest-picture note, which clears after 2 s.
            Do("press ButtonPrevious");
            Assert.Equal("This is Latest picture.", Find<Text>("TextLoadInfo").text);
            Do("wait 2.1");
            Assert.Equal("", Find<Text>("TextLoadInfo").text);
        }

        [Fact]
        public void QuickPagingCachesEachPictureForItsPageAndNextStopsAtTheOldest()
        {
            Start("SNS");
            Do("wait 0.1");
            foreach (var name in new[] { "a.png", "b.png", "c.png" }) Find<CloudPictures>("Canvas").SaveToCloud(Png(), name);
            var list = GameObject.Find("List").transform;
            Sprite Shown() => list.GetChild(0).GetComponent<Image>().sprite;

            // Two quick Next presses before the fetches finish still leave one picture in the
            // list: the one on the oldest page.
            Do("press ButtonRefresh", "wait 0.1", "press ButtonNext", "press ButtonNext", "wait 0.1");
            Assert.Equal(1, list.childCount);
            var oldest = Shown();
            Runner.Log.Clear();
            Do("press ButtonPrevious", "wait 0.1", "press ButtonNext", "wait 0.1");
            Assert.False(Printed("No cache picture."));
            Assert.Same(oldest, Shown());

            // Next on the oldest page keeps that picture and shows the oldest-picture note.
            Do("press ButtonNext", "wait 0.1");
            Assert.Same(oldest, Shown());
            Assert.Equal("This is the oldest picture.", Find<Text>("TextLoadInfo").text);

            // The cache also accepts an index set directly: storing at 9 returns the same sprite.
            CachePictures.Instance.SetCloudPictures(9, oldest);
            Assert.Same(oldest, CachePictures.Instance.GetCloudPictures(9));
        }

        [Fact]
        public void CloudFailuresShowTheirLineForTwoSeconds()
        {
            Start("SNS");
            Do("wait 0.1");
            var gallery = Find<CloudPictures>("Canvas");
            var info = Find<Text>("TextLoadInfo");
            gallery.SaveToCloud(Png(), "a.png");
            Do("wait 0.1");

            // Deleting the picture file while its entry remains makes the fetch fail; later,
            // replacing the index file with a directory makes the search fail, and an upload then
            // fails too.
            File.Delete(Path.Combine(Data, "NCMB", "a.png"));
            Do("press ButtonRefresh", "wait 0.1");
            Assert.Equal("Get failed...", info.text);
            Do("wait 2.1");
            Assert.Equal("", info.text);

            var index = Path.Combine(Data, "NCMB", "createDate.txt");
            File.Delete(index);
            Directory.CreateDirectory(index);
            Do("press ButtonRefresh", "wait 0.1");
            Assert.Equal("Search failed...", info.text);
            gallery.SaveToCloud(Png(), "b.png");
            Do("wait 0.1");
            Assert.Equal("Upload picture failed...", info.text);
        }

        [Fact]
        public void Capture2SavesTheScreenshotAndCallsBack()
        {
            Start("PhotoSpace");
            Do("wait 0.1", "press PhotoCameraController.Capture2", "wait 0.1");
            // Capture2 writes Screenshot.png to the data folder and logs completion with no
            // warning.
            Assert.True(File.Exists(Path.Combine(Data, "Screenshot.png")));
            Assert.True(Printed("[log] 撮影完了"));
            Assert.False(Printed("[warning]"));
        }

        [Fact]
        public void CaptureButtonSavesTheScreenToTheDevice()
        {
            Start("PhotoSpace");
            Do("wait 0.1", "press PhotoCameraController.OnCaptureButtonPush", "wait 0.1");
            // One press writes exactly one matching picture into the device folder.
            Assert.Single(Directory.GetFiles(SdCard, "sweetdevil_*.png"));
        }
    }
}
