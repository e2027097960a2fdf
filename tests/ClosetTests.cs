/*
 * Drives the closet scene through buying, renting, taking off, view mode, moving items and hair
 * recolouring. It checks UI texts, saved PlayerPrefs and which parts under Girl_Player are active.
 * Closet starts the scene and writes the given prefs before its first 0.1 s wait, so a fact can
 * open on a chosen save. Keys are has_<id>, isUnlock_<id>, equip_<slot> and customColor_<id>, and
 * -1 in an equip key marks an empty slot.
 */
using System.Globalization;
using Common;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ClosetTests : Play
    {
        static GameObject Part(string name) => GameObject.Find("Girl_Player").FindDeep(name, true);
        static string Shown(string text) => Find<Text>(text).text;
        /// <summary>
        /// The child count of Content, read here as the number of buttons in the item list.
        /// </summary>
        static int ListButtons => GameObject.Find("Content").transform.childCount;

        /// <summary>Starts the closet on a save that holds the given prefs.</summary>
        void Closet(params (string key, int value)[] prefs)
        {
            Start("EvroRex_Closet");
            foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
            Do("wait 0.1");
        }

        [Fact]
        public void BrowsePreviewBuyAndEquipAnItem()
        {
            Closet();
            Do("press ClosetManager.SelectKind_HairBack", "press ClosetManager.ShowItem 3");
            // Index 3 in the HairBack list is item 3005, HairBack Short at 9,000. Choosing it
            // already shows it on the model before any purchase.
            Assert.Equal(7, ListButtons);
            Assert.Equal("HairBack Short", Shown("TextItemName"));
            Assert.Equal("9,000", Shown("TextItemPrice"));
            Assert.True(Part("HairBack_Short").activeSelf);

            Do("press ButtonBuy");
            Assert.Equal("money is Not enough.", Shown("TextInformation"));
            Assert.Equal(0, PlayerPrefs.GetInt("has_3005"));

            // A price of 9,000 leaving 91,000 means 100,000 before buying. The purchase both owns
            // the item (has_3005 is 1) and equips it.
            Do("press ClosetManager.MoreMoney", "press ButtonBuy", "wait 0.1");
            Assert.Equal(91000, StatusManager.GetMoney());
            Assert.Equal("91,000", Shown("TextHasMoney"));
            Assert.Equal(1, PlayerPrefs.GetInt("has_3005"));
            Assert.Equal(3005, PlayerPrefs.GetInt("equip_HairBack"));
            Assert.True(Printed("[sound] soundPurchase"));

            Do("press ClosetManager.ShowItemByItemId 3000");
            Assert.Equal("HairBack Middle A", Shown("TextItemName"));
        }

        [Fact]
        public void AWornHairBackIsWornAgainAfterARestart()
        {
            Closet();
            Do("press ClosetManager.MoreMoney", "press ClosetManager.SelectKind_HairBack", "press ClosetManager.ShowItem 3", "press ButtonBuy");
            // The second Closet passes no prefs, so Short is expected to come back from what the
            // purchase saved.
            Closet();
            Assert.True(Part("HairBack_Short").activeSelf);
            Assert.False(Part("HairBack_Middle").activeSelf);
        }

        [Fact]
        public void ClosetModeListsOwnedItemsAndRentalModeLendsForThePrice()
        {
            Closet(("has_10001", 1), ("isUnlock_10001", 1), ("isUnlock_10002", 1), ("money", 70000));
            Do("press ClosetManager.SelectKind_EyeWare");
            Assert.Equal(6, ListButtons);   // the shop leaves out the two big-frame sunglasses

            // With isShop off, the list shows owned items only, here the single one with
            // has_10001.
            Find<EquipItemButtonManager>("ItemGroup").isShop = false;
            Do("press ClosetManager.SelectKind_EyeWare");
            Assert.Equal(1, ListButtons);

            // In the salon, buying the unowned 10002 rents it: it is equipped while has_10002
            // stays 0. Two rentals at 30,000 each take 70,000 down to 10,000, with the owned 10001
            // charged as well.
            Do("press ButtonManager.GoToSalon", "wait 1.5", "press ClosetManager.SelectKind_EyeWare", "press ClosetManager.ShowItem 2", "press ButtonBuy");
            Assert.Equal(("[Price for Rental]", "Already You borrowed."), (Shown("LabelItemPrice"), Shown("TextInformation")));
            Assert.Equal(10002, PlayerPrefs.GetInt("equip_EyeWare"));
            Assert.Equal(0, PlayerPrefs.GetInt("has_10002"));
            Do("press ClosetManager.ShowItem 1", "press ButtonBuy");
            Assert.Equal(10001, PlayerPrefs.GetInt("equip_EyeWare"));
            Assert.Equal(70000 - 30000 - 30000, StatusManager.GetMoney());
        }

        [Fact]
        public void TakingOffASlotEmptiesIt()
        {
            Closet(("equip_Hat", 1005), ("equip_EyeWare", 10000), ("equip_Accessory", 13000), ("equip_HandBag", 12000));
            Assert.True(Part("NurseCap").activeSelf && Part("Glasses").activeSelf && Part("MaskJason").activeSelf && Part("HandBagTypeA").activeSelf);

            Do("press ClosetManager.Hide_Cap", "press ClosetManager.Hide_EyeWare", "press ClosetManager.Hide_Accessory", "press ClosetManager.Hide_HandBag");
            Assert.False(Part("NurseCap").activeSelf || Part("Glasses").activeSelf || Part("MaskJason").activeSelf || Part("HandBagTypeA").activeSelf);
            // Each Hide_ press must deactivate its part and write -1 to that slot's equip key.
            foreach (var slot in new[] { "Hat", "EyeWare", "Accessory", "HandBag" }) Assert.Equal(-1, PlayerPrefs.GetInt("equip_" + slot));
        }

        [Fact]
        public void ViewModeSwapsThePanelsAndTheLookAtFollowsTheDropdown()
        {
            Closet();
            Do("wait 1");
            Assert.Equal(0f, GameObject.Find("Girl_Player").transform.eulerAngles.y, 0);
            var targeting = Find<EvroRex.Targeting>("Girl_Player");

            Do("press ButtonEnableViewMode");
            // These checks rely on GameObject.Find giving null for inactive objects, as in Unity,
            // so null means the panel is hidden.
            Assert.True(GameObject.Find("PanelViewMode") != null && GameObject.Find("PanelNormalMode") == null);
            Assert.False(targeting.isLockOnReverse);

            var eye = Find<LookAtIK>("Eyes");
            // Dropdown value 1 points the eye IK at Viewer, and value 2 turns the eye IK off.
            Do("press ClosetManager.OnValueChangedLookAt 1");
            Assert.True(eye.enabled);
            Assert.Equal("Viewer", eye.solver.target.name);
            Do("press ClosetManager.OnValueChangedLookAt 2");
            Assert.False(eye.enabled);

            Do("press ButtonDisableViewMode");
            // Leaving view mode by button turns isLockOnReverse on and shows ItemGroup again;
            // ToggleViewMode then turns both back.
            Assert.True(targeting.isLockOnReverse && GameObject.Find("ItemGroup") != null);
            Do("press ClosetManager.ToggleViewMode");
            Assert.False(targeting.isLockOnReverse || GameObject.Find("ItemGroup") != null);
        }

        [Fact]
        public void AMovedItemKeepsItsPlaceOnTheNextLoad()
        {
            Closet(("has_10000", 1), ("isUnlock_10000", 1), ("equip_EyeWare", 10000));
            var glasses = Part("Glasses").transform;
            Do("press ClosetManager.SelectKind_EyeWare", "press ButtonMove", "press ButtonPosition");
            Assert.Equal("[Mode Move]", Shown("TextMode"));
            Assert.Equal("Confirm", Shown("LabelMoveConfirm"));

            var face = new Vector3(0, 1.45f, 0.08f);
            Do("press ButtonMoveUp", "press ButtonMoveLeft", "press ButtonMoveCancel");
            // Cancel undoes both steps, so the glasses are back at their default spot (0, 1.45,
            // 0.08), the same spot Reset returns them to below.
            Assert.Equal(face, glasses.localPosition);

            Do("press ButtonMove", "press ButtonRotate", "press ButtonRotateLeft",
                "press ButtonPosition", "press ButtonMoveUp", "press ButtonMoveUp", "press ButtonMoveConfirm");
            Assert.Equal("Move", Shown("LabelMove"));
            Do("scene EvroRex_Closet", "wait 0.1");
            glasses = Part("Glasses").transform;
            // Two move-up steps took z from 0.08 to 0.09, so one step adds 0.005 along z, and one
            // rotate-left gave 3 degrees of yaw.
            Assert.Equal(0.09f, glasses.localPosition.z, 4);
            Assert.Equal(3f, glasses.localEulerAngles.y, 2);

            Do("press ClosetManager.SelectKind_EyeWare", "press ClosetManager.ShowItem 0", "press ButtonMove", "press ButtonPosition", "press ButtonReset");
            Assert.Equal(face, glasses.localPosition);
            Assert.Equal(0f, glasses.localEulerAngles.y, 2);
        }

        [Fact]
        public void ADecimalCommaLocaleReadsBackTheSavedColourAndPlace()
        {
            Closet(("equip_Hair", 104), ("has_10000", 1), ("isUnlock_10000", 1), ("equip_EyeWare", 10000));
            var culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so the saved colour and place must read back the
            // same whatever the current culture. The finally block restores the culture even when
            // an assertion fails.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Do("press ButtonColor", "press PickupColor.set_changeColor 0.5,0.25,0,1", "press ButtonColor", "press ClosetManager.SelectKind_EyeWare",
                    "press ButtonMove", "press ButtonPosition", "press ButtonMoveUp", "press ButtonMoveConfirm", "scene EvroRex_Closet", "wait 0.1");
                Assert.Equal(new Color(0.5f, 0.25f, 0), Part("HairFrontA").GetComponent<Renderer>().material.color);
                Assert.Equal(new Vector3(0, 1.45f, 0.085f), Part("Glasses").transform.localPosition);
            }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void HairRecolourIsKeptOrResetAndOnlyHairColoursTheHair()
        {
            Closet(("equip_Hair", 104));
            Do("press ButtonColor");
            // The ButtonColor label toggles: FixColor after one press, HairColor after the next.
            Assert.Equal("FixColor", Shown("LabelColor"));

            // FixColor makes the picked colour the one the pallet's reset goes back to
            Do("press PickupColor.set_changeColor 1,0,0,1", "press ButtonColor", "press ButtonColor", "press PickupColor.set_changeColor 0,0,1,1");
            // Red was fixed by the two ButtonColor presses; the blue picked after that shows on
            // the hair but is not saved.
            Assert.Equal(new Color(0, 0, 1), Part("HairFrontA").GetComponent<Renderer>().material.color);
            Do("press ButtonResetColor", "press ButtonColor");
            Assert.Equal("HairColor", Shown("LabelColor"));
            // Only the fixed red is saved, as comma-separated red, green, blue and alpha.
            Assert.Equal("1,0,0,1", PlayerPrefs.GetString("customColor_104"));

            var closet = Find<ClosetManager>("GameManager");
            Do("press ClosetManager.SelectKind_Upper");
            // Pointing the picker at the T-shirt and picking green must leave the hair's saved
            // colour alone.
            Find<PickupColor>("GameManager").SetTheChangeColorObject(closet.GetSelectedItem(), new() { Part("T-Shirt") });
            Find<PickupColor>("GameManager").changeColor = Color.green;
            Assert.Equal("1,0,0,1", PlayerPrefs.GetString("customColor_104"));

            Do("scene EvroRex_Closet", "wait 0.1");
            // After a reload the hair shows the saved red, not the unsaved blue.
            Assert.Equal(Color.red, Part("HairFrontA").GetComponent<Renderer>().material.color);
        }
    }
}
