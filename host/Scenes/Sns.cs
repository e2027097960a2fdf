// The cloud gallery: the picture cache kept across scenes, the gallery with its texts, the list the
// picture prefab is put under, and its buttons.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("SNS")]
        static void Sns()
        {
            Common();
            var buttons = Buttons();
            Add<CachePictures>("CachePictures");

            var canvas = Obj("Canvas");
            var picture = Prefab("Picture");
            Add<Image>(picture);
            var gallery = Set(Add<CloudPictures>(canvas),
                ("textTitle", Txt("TextTitle", canvas)), ("textWarning", Txt("TextWarning", canvas)), ("textLoadInfo", Txt("TextLoadInfo", canvas)),
                ("picturePrefab", picture), ("list", Obj("List", canvas)));
            On(Add<Button>("ButtonRefresh", canvas), gallery.PictureRefresh);
            On(Add<Button>("ButtonNext", canvas), gallery.LoadNextPictures);
            On(Add<Button>("ButtonPrevious", canvas), gallery.LoadPreviousPictures);
            On(Add<Button>("ButtonBack", canvas), buttons.GoToTitle);
        }
    }
}
