/*
 * Checks the item collection scene: the unlock rate text, paging through icons by kind, item names
 * with a [LOCK] prefix for locked items, and the timed pulse, spin and bob effects on highlighted
 * UI.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class CollectionTests : Play
    {
        static string Shown(string text) => Find<Text>(text).text;

        [Fact]
        public void TheCollectionShowsTheRateAndPagesOfIconsAndNamesThePressedOne()
        {
            Start("EvroRex_Collection");
            PlayerPrefs.SetInt("isUnlock_104", 1);
            Do("wait 0.1");
            Assert.Equal("1.1%", Shown("TextCorrectionRate"));
            Assert.Equal("1 / 1", Shown("TextPageNo"));
            Do("press ItemIcon1:Button.onClick");
            Assert.Equal("Outside Curly", Shown("TextItemName"));

            // Two SelectNext presses in ClothUpper reach page 2 / 2, and SelectPrevious returns to
            // 1 / 2, whose first icon is the locked Border T-Shirt.
            Do("press ItemCollectionManager.SelectKind_ClothUpper", "press ItemCollectionManager.SelectNext", "press ItemCollectionManager.SelectNext", "wait 0.1");
            Assert.Equal("2 / 2", Shown("TextPageNo"));
            Assert.Equal("yShirt_border", Find<Image>("ImageItem").sprite.name);

            Do("press ItemCollectionManager.SelectPrevious", "press ItemIcon1:Button.onClick", "wait 0.1");
            Assert.Equal("1 / 2", Shown("TextPageNo"));
            Assert.Equal("[LOCK] Border T-Shirt", Shown("TextItemName"));
        }

        [Fact]
        public void HighlightedObjectsPulseSpinAndBob()
        {
            Start("EvroRex_Collection");
            Do("wait 1");
            // After 1 s the crown has made a half turn. At 2.1 s the rate text is at scale 1.1
            // with z 0, and the next arrow is at x -2.
            Assert.Equal(180f, GameObject.Find("ImageCrown").transform.localEulerAngles.z, 2);
            Do("wait 1.1");   // the half turn done, the crown goes on to the full turn
            Assert.Equal(new Vector3(1.1f, 1.1f, 0), GameObject.Find("TextCorrectionRate").transform.localScale);
            Assert.Equal(0f, GameObject.Find("ImageCrown").transform.localEulerAngles.z, 2);
            Assert.Equal(-2f, GameObject.Find("ImageArrowNext").transform.position.x, 4);
        }
    }
}
