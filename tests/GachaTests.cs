/*
 * Exercises the gacha scene: the money paid for a draw, the item shown with its rarity panel and
 * stars, the unlock it saves, the fixed tenth draw, and the refusal when money is short. Each test
 * starts the scene and adds money through StatusManager. It then presses ButtonGacha and reads the
 * screen after fixed waits that follow the draw's animation.
 */
using System.Linq;
using Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class GachaTests : Play
    {
        /// <summary>
        /// Listed in rarity order, so an index here matches the pool index found below.
        /// </summary>
        static readonly string[] Panels = { "PanelNormal", "PanelRare", "PanelGekiRare", "PanelChoGekiRare" };

        /// <summary>
        /// Counts Star1 to Star4, giving rarity index + 1.
        /// </summary>
        static int Stars => Enumerable.Range(1, 4).Count(s => GameObject.Find("Star" + s) != null);

        /// <summary>
        /// 6,500 money and two presses: ButtonGacha is gone after the first, so only one draw of
        /// 3,000 is taken, leaving 3,500 and a count of 1.
        /// </summary>
        [Fact]
        public void DrawSpendsThreeThousandShowsTheItemOfItsRarityAndUnlocksIt()
        {
            Start("EvroRex_Gacha");
            StatusManager.IncreaseMoney(6500);
            var before = PlayerPrefs.All().Select(kv => kv.Key).ToHashSet();
            Do("wait 0.1", "press ButtonGacha", "press ButtonGacha");
            Assert.Equal(3500, StatusManager.GetMoney());
            Assert.Equal(1, StatusManager.GetGachaCount());
            Assert.Null(GameObject.Find("ButtonGacha"));

            Do("wait 0.6");
            var dic = Find<EquipItemDictionary>("CostumeManager");
            var pools = new[] { dic.GetListRarerityNormal(), dic.GetListRarerityRare(), dic.GetListRarerityGekiRare(), dic.GetListRarerityChoGekiRare() };
            var (icon, name) = (Find<Image>("ImageItemIcon").sprite, Find<Text>("TextItemName").text);
            // Rarity is the index of the pool holding an item with the shown icon and name, so
            // Normal is 0 and shows one star.
            int rank = System.Array.FindIndex(pools, p => p.Any(i => i.Icon == icon && i.ItemName == name));
            var item = pools[rank].First(i => i.Icon == icon && i.ItemName == name);
            Assert.Equal(new[] { Panels[rank] }, Panels.Where(p => GameObject.Find(p) != null));
            Assert.Equal(rank + 1, Stars);
            // "New" shows only when the item's isUnlock key was absent before the draw.
            Assert.Equal(!before.Contains("isUnlock_" + item.ItemID), GameObject.Find("ImageNew") != null);
            Assert.True(item.IsUnlock && item.HasItem);
            Assert.True(Printed("m_soundMotion") && Printed("m_soundAttack") && Printed("m_soundDestroy") && GameObject.Find("PresentBoxDestroyEffect"));

            Do("wait 0.7");
            Assert.True(Printed("m_soundItemGet"));
            Do("wait 2.2");
            Assert.NotNull(GameObject.Find("ButtonGacha"));
            Assert.Null(GameObject.Find("PanelGetItem"));
        }

        /// <summary>
        /// With gachaCount at 9 the draw is the tenth and gives the bare legs, index 5 of the
        /// bottom skins, at GekiRare. At 19, once the legs are unlocked, it gives another GekiRare
        /// item.
        /// </summary>
        [Fact]
        public void EveryTenthDrawIsGekiRareGivingTheBareLegsWhileTheyAreLocked()
        {
            Start("EvroRex_Gacha");
            StatusManager.IncreaseMoney(6000);
            PlayerPrefs.SetInt("gachaCount", 9);
            Do("wait 0.1", "press ButtonGacha", "wait 0.6");
            var dic = Find<EquipItemDictionary>("CostumeManager");
            var legs = dic.GetItemsSkinBottom()[5];
            Assert.Equal(legs.ItemName, Find<Text>("TextItemName").text);
            Assert.True(legs.IsUnlock && GameObject.Find("PanelGekiRare") && GameObject.Find("ImageNew") && Stars == 3);

            PlayerPrefs.SetInt("gachaCount", 19);
            Do("wait 3", "press ButtonGacha", "wait 0.6");
            Assert.Contains(dic.GetListRarerityGekiRare(), i => i.ItemName == Find<Text>("TextItemName").text);
            Assert.Equal(3, Stars);
        }

        /// <summary>
        /// With 2,999, one short of the price, the draw is refused in either language. Money and
        /// gachaCount stay unsaved and the button remains.
        /// </summary>
        [Theory]
        [InlineData("en", "Not enough money for Gacha.")]
        [InlineData("ja", "ガチャに必要なmoneyが足りません。")]
        public void TooLittleMoneyIsRefusedAndSavesNothing(string lang, string line)
        {
            Start("EvroRex_Gacha", lang);
            StatusManager.IncreaseMoney(2999);
            Do("wait 0.1", "press ButtonGacha", "wait 0.5");
            Assert.Equal(line, Find<Text>("TextGachaInfo").text);
            Assert.True(Printed("m_soundDeny"));
            Assert.Equal(2999, StatusManager.GetMoney());
            Assert.False(PlayerPrefs.HasKey("gachaCount"));
            Assert.NotNull(GameObject.Find("ButtonGacha"));
        }
    }
}
