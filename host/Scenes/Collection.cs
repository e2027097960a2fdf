// The item collection: the catalogue (nothing put on), the category and rate texts, a page of nine
// item icons, and the highlight effects on the screen's decorations.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("EvroRex_Collection")]
        static void Collection()
        {
            Common();
            var buttons = Buttons();
            var dictionary = Costumes(Girl(), false);

            var canvas = Obj("Canvas");
            var icons = new GameObject[9];
            for (int i = 0; i < icons.Length; i++)
            {
                icons[i] = Add<Button>("ItemIcon" + (i + 1), canvas).gameObject;
                Add<Image>("ImageItem", icons[i]);
                Add<Image>("ImageLockMark", icons[i]);
                Txt("Text", icons[i]);
            }
            On(Add<Button>("ButtonBack", canvas), buttons.GoToTitle);
            var rate = Txt("TextCorrectionRate", canvas);
            Set(Add<ItemCollectionManager>(canvas),
                ("m_equipItemDic", dictionary),
                ("m_textCategoryName", Txt("TextCategoryName", canvas)), ("m_textItemName", Txt("TextItemName", canvas)),
                ("m_labelCorrectionRate", Txt("LabelCorrectionRate", canvas)), ("m_textCorrectionRate", rate),
                ("m_textPageNo", Txt("TextPageNo", canvas)), ("m_itemIcons", icons));

            // The rate pulses, the crown spins and the page arrow bobs.
            Set(rate.gameObject.AddComponent<HighlightObject>(), ("autoHighlight", true));
            Set(Add<HighlightObject>("ImageCrown", canvas), ("isRotate", true));
            Set(Add<HighlightObject>("ImageArrowNext", canvas), ("autoUpDown", true));
        }
    }
}
