/*
 * Builds the catalog entries of a dress-up system: upper-body clothes, skirts and trousers,
 * leg-wear, and hair styles. Each CreateItem_ method returns a new ItemUpper, ItemBottom,
 * ItemSkinBottom or ItemHair. At its core is a Dictionary<string, Material> keyed by mesh part
 * name, paired with names, price, ID, rarity, fashion type and value, icon and unlock level.
 * Variants that share a shape go through small helpers: the multi-colour denim jackets through
 * CreateItem_DenimJacket_inSeries, leg-wear through CreateItem_SkinBottomSeries, and skirts and
 * skinny denims through wrappers that only fix the mesh key. Materials and icons are read from
 * fields of the partial class and from m_icon when each method runs, and the leg-wear helper also
 * writes the shared nowSkinBottomMaterial field.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 着せ替えのデータベースクラス
/// 新アイテムを作るならこのファイルを編集する
/// </summary>
public partial class EquipItemDictionary : MonoBehaviour {

    /// <summary>
    /// Unlike the other upper items, this one sets every field on a new ItemUpper one by one. The
    /// ID is ItemID_Upper.Jacket_SpangleBlack (4043).
    /// </summary>
    private ItemUpper CreateItem_JacketSpangleBlack()
    {
        // Properties that are not assigned below keep whatever the parameterless ItemUpper
        // constructor gives them; Rarerity, for one, is never set here.
        ItemUpper item = new ItemUpper();

        item.ItemNameJapanese = "ジャケット スパンコールブラック";   // スパンコールは国語辞典でも「スパンコール」とのこと
        item.ItemNameEnglish = "Jacket SpangleBlack";
        item.ItemPrice = 120000;
        item.ItemID = (int)EquipItemManager.ItemID_Upper.Jacket_SpangleBlack;
        // Keys name mesh parts and values are the materials to put on them, with null left in for
        // parts that get no material from this item. Dictionary.Add throws ArgumentException on a
        // repeated key, so every key must be unique within one item.
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        // The jacket slot is the only entry here that carries a material; the body and shirt slots
        // stay null.
        tempDic.Add("SuitsJacket", jacketSpangleBlack);
        tempDic.Add("ShirtOpen", null);
        item.DicItem_NameAndMaterial = tempDic;
        // The item starts locked, and ItemUnlockLevel 7 is the level tied to unlocking it.
        item.IsUnlock = false;
        item.ItemUnlockLevel = 7;
        item.Icon = m_icon.jacket_spangleBlack;
        item.FashionType = EquipItemManager.FashionType.Cool;
        // A FashionType of Cool with a value of 15 is the highest Cool value among the uppers in
        // this file.
        item.FashionTypeValue = 15;
        return item;
    }

    /// <summary>
    /// Suits Type A: same grey jacket material as Type B, but with the plain "Shirt" slot instead
    /// of "ShirtHalf".
    /// </summary>
    private ItemUpper CreateItem_Suits_A_Gray()
    {
        string itemNameJpn = "スーツ(グレー)";
        string itemNameEng = "Suits Type A Gray";
        int itemPrice = 20000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.Suits_TypeA_Gray;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("SuitsJacket", suitsJacketGray);
        tempDic.Add("Shirt", null);

        // The object initializer runs after the constructor, so IsUnlock and ItemUnlockLevel are
        // written last. Here the constructor receives rarity Normal, fashion type Cool and fashion
        // value 5.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 5) { IsUnlock = false,ItemUnlockLevel = 5});
    }

    /// <summary>
    /// Type B differs from Type A only in its inner slot ("ShirtHalf"), price (30000 against
    /// 20000), fashion value (10 against 5) and unlock level (7 against 5).
    /// </summary>
    private ItemUpper CreateItem_Suits_B_Gray()
    {
        string itemNameJpn = "スーツ 開襟シャツ(グレー)";
        string itemNameEng = "Suits Type B Gray";
        int itemPrice = 30000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.Suits_TypeB_Gray;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("SuitsJacket", suitsJacketGray);
        tempDic.Add("ShirtHalf", null);

        // No Icon is assigned here, so the icon is whatever the constructor leaves.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 10) { IsUnlock = false, ItemUnlockLevel = 7 });
    }

    /// <summary>
    /// Cardigan A: the closed cardigan mesh over the plain "Shirt" slot.
    /// </summary>
    private ItemUpper CreateItem_Uniform()
    {
        string itemNameJpn = "カーディガン A";
        string itemNameEng = "Cardigan Uniform A";
        int itemPrice = 30000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.Uniform;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CardiganClose", cardiganBiege);
        tempDic.Add("Shirt", null);

        // This uses the five-argument constructor overload, so fashion type, fashion value, icon
        // and unlock level are all given in the initializer instead.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic) { IsUnlock = false, FashionType = EquipItemManager.FashionType.Girly, FashionTypeValue = 10, Icon = m_icon.cardigan_beige, ItemUnlockLevel = 4 });
    }

    /// <summary>
    /// Cardigan B shares cardiganBiege with Cardigan A and differs in its open shirt slot, a Sexy
    /// fashion type, the cardigan_black icon, a higher price and an unlock level of 9.
    /// </summary>
    private ItemUpper CreateItem_Uniform_Extreme()
    {
        string itemNameJpn = "カーディガン B";
        string itemNameEng = "Cardigan Uniform B";
        int itemPrice = 50000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.Uniform_Extreme;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CardiganClose", cardiganBiege);
        // "ShirtOpen" here replaces the "Shirt" key of Cardigan A.
        tempDic.Add("ShirtOpen", null);

        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic) { IsUnlock = false, FashionType = EquipItemManager.FashionType.Sexy, FashionTypeValue = 10, Icon = m_icon.cardigan_black, ItemUnlockLevel = 9 });
    }

    /// <summary>
    /// Casual jackets A and B share the CasualJacket_Black material and differ only in the inner
    /// slot and icon; A also unlocks one level earlier.
    /// </summary>
    private ItemUpper CreateItem_CasualJacket_A()
    {
        string itemNameJpn = "カジュアルジャケットA";
        string itemNameEng = "Casual Jacket A";
        int itemPrice = 30000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.CasualJacket_A;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CasualJacket", CasualJacket_Black);
        // A uses the half-shirt inner mesh, while B uses "TubeTop".
        tempDic.Add("ShirtHalf", null);

        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 8) { IsUnlock = false, Icon = m_icon.jacket1_black, ItemUnlockLevel = 6});
    }

    private ItemUpper CreateItem_CasualJacket_B()
    {
        string itemNameJpn = "カジュアルジャケットB";
        string itemNameEng = "Casual Jacket B";
        int itemPrice = 30000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.CasualJacket_B;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CasualJacket", CasualJacket_Black);
        // The tube-top slot is present but null, so this item supplies no material for it.
        tempDic.Add("TubeTop", null);

        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 8) { IsUnlock = false, Icon = m_icon.jacket2_black,ItemUnlockLevel = 7 });
    }

    /// <summary>
    /// The single-colour blue denim jacket is built by hand rather than through
    /// CreateItem_DenimJacket_inSeries. That is why it has Normal rarity and a Girly fashion value
    /// of 10, where the helper's variants take Rare or GekiRare and no fashion arguments.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_Blue()
    {
        string itemNameJpn = "デニムジャケット(ブルー)";
        string itemNameEng = "Denim Jacket Blue";
        int itemPrice = 45000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.DenimJacket_Blue;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CasualJacket", DenimJacket_Blue);
        // Unlike the casual jackets, the inner tube-top slot here gets a real material, the border
        // T-shirt.
        tempDic.Add("TubeTop", TShirt_Border);

        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 10) { IsUnlock = false, Icon = m_icon.denimJacket_blue, ItemUnlockLevel = 10 });
    }

    /// <summary>
    /// Shared builder for the two-tone denim series. Callers supply ID, icon, both names, the outer
    /// jacket material, the inner T-shirt material and rarity. Price, unlock level and the three
    /// mesh keys are fixed, so every variant costs 45000 and unlocks at level 10.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_inSeries(EquipItemManager.ItemID_Upper itemId, Sprite icon, string name, string nameEng, Material matOut, Material matIn, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Rare)
    {
        int itemPrice = 45000;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CasualJacket", matOut);
        // matIn goes on the tube-top mesh under the jacket. For example, the light-blue/multi
        // variant passes TShirt_MultiBorder here.
        tempDic.Add("TubeTop", matIn);

        // Fashion type and value are not passed, so series items get whatever the eight-argument
        // constructor leaves for them.
        return (new ItemUpper(name, nameEng, itemPrice, itemId, tempDic, false, false, rarerity) { IsUnlock = false, Icon = icon, ItemUnlockLevel = 10 });
    }

    /// <summary>
    /// The multi-border inner is the GekiRare version of the light-blue jacket; the black and pink
    /// inners below are Rare.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_LightBlue_inMulti()
    {
        string itemNameJpn = "デニムジャケット(ライトブルー&マルチボーダー)";
        string itemNameEng = "LightBlue DenimJacket & Multicolor inner";
        EquipItemManager.ItemID_Upper itemId = EquipItemManager.ItemID_Upper.DenimJacket_LightBlue_inMulti;
        return CreateItem_DenimJacket_inSeries(itemId, m_icon.denimJacket_lightBlue_inMulti, itemNameJpn, itemNameEng, DenimJacket_LightBlue, TShirt_MultiBorder, Common.StatusManager.Rarerity.GekiRare);       
    }

    /// <summary>
    /// Light-blue jacket over a plain black T-shirt; Rare is passed explicitly although it equals
    /// the helper's default.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_LightBlue_inBlack()
    {
        string itemNameJpn = "デニムジャケット(ライトブルー&ブラック)";
        string itemNameEng = "LightBlue DenimJacket & Black inner";
        EquipItemManager.ItemID_Upper itemId = EquipItemManager.ItemID_Upper.DenimJacket_LightBlue_inBlack;
        return CreateItem_DenimJacket_inSeries(itemId, m_icon.denimJacket_lightBlue_inBlack, itemNameJpn, itemNameEng, DenimJacket_LightBlue, TShirt_Black, Common.StatusManager.Rarerity.Rare);
    }

    /// <summary>
    /// Light-blue jacket over the pink T-shirt, at Rare rarity.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_LightBlue_inPink()
    {
        string itemNameJpn = "デニムジャケット(ライトブルー&ピンク)";
        string itemNameEng = "LightBlue DenimJacket & Pink inner";
        EquipItemManager.ItemID_Upper itemId = EquipItemManager.ItemID_Upper.DenimJacket_LightBlue_inPink;
        return CreateItem_DenimJacket_inSeries(itemId, m_icon.denimJacket_lightBlue_inPink, itemNameJpn, itemNameEng, DenimJacket_LightBlue, TShirt_Pink, Common.StatusManager.Rarerity.Rare);
    }

    /// <summary>
    /// The black jacket repeats the pattern of the light-blue one: the multi-border inner is
    /// GekiRare, while pink and white are Rare.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_Black_inMulti()
    {
        string itemNameJpn = "デニムジャケット(ブラック&マルチボーダー)";
        string itemNameEng = "Black DenimJacket & Multicolor inner";
        EquipItemManager.ItemID_Upper itemId = EquipItemManager.ItemID_Upper.DenimJacket_Black_inMulti;
        return CreateItem_DenimJacket_inSeries(itemId, m_icon.denimJacket_Black_inMulti, itemNameJpn, itemNameEng, DenimJacket_Black, TShirt_MultiBorder, Common.StatusManager.Rarerity.GekiRare);
    }

    private ItemUpper CreateItem_DenimJacket_Black_inPink()
    {
        string itemNameJpn = "デニムジャケット(ブラック&ピンク)";
        string itemNameEng = "Black DenimJacket & Pink inner";
        EquipItemManager.ItemID_Upper itemId = EquipItemManager.ItemID_Upper.DenimJacket_Black_inPink;
        return CreateItem_DenimJacket_inSeries(itemId, m_icon.denimJacket_Black_inPink, itemNameJpn, itemNameEng, DenimJacket_Black, TShirt_Pink, Common.StatusManager.Rarerity.Rare);
    }

    /// <summary>
    /// The white inner uses the TShirt_DesignWhite material.
    /// </summary>
    private ItemUpper CreateItem_DenimJacket_Black_inWhite()
    {
        string itemNameJpn = "デニムジャケット(ブラック&ホワイト)";
        string itemNameEng = "Black DenimJacket & White inner";
        EquipItemManager.ItemID_Upper itemId = EquipItemManager.ItemID_Upper.DenimJacket_Black_inWhite;
        return CreateItem_DenimJacket_inSeries(itemId, m_icon.denimJacket_Black_inWhite, itemNameJpn, itemNameEng, DenimJacket_Black, TShirt_DesignWhite, Common.StatusManager.Rarerity.Rare);
    }

    /// <summary>
    /// Same mesh layout as Casual Jacket B, with the navy material, the jacket_blue icon and unlock
    /// level 8.
    /// </summary>
    private ItemUpper CreateItem_CasualJacket_Navy()
    {
        string itemNameJpn = "カジュアルジャケット(ネイビー)";
        string itemNameEng = "Casual Jacket Navy";
        int itemPrice = 30000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.CasualJacket_Navy;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CasualJacket", CasualJacket_Navy);
        tempDic.Add("TubeTop", null);

        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 8) { IsUnlock = false, Icon = m_icon.jacket_blue, ItemUnlockLevel = 8 });
    }

    /// <summary>
    /// The tailored jacket reuses the "SuitsJacket" mesh with a black material over "ShirtHalf",
    /// like Suits Type B.
    /// </summary>
    private ItemUpper CreateItem_TailoredJacket_A()
    {
        string itemNameJpn = "テーラードジャケット";
        string itemNameEng = "Tailored Jacket";
        int itemPrice = 40000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.TailoredJacket_A;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("SuitsJacket", TailoredJacket_Black);
        tempDic.Add("ShirtHalf", null);

        // No Icon is set here either, as with the two suits.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 9) { IsUnlock = false,  ItemUnlockLevel = 4 });
    }

    /// <summary>
    /// The most expensive upper in the file at 80000. It uses a long-sleeve body key and a long
    /// shirt mesh, and has two entries instead of three.
    /// </summary>
    private ItemUpper CreateItem_Colorful_YShirt()
    {
        string itemNameJpn = "カラフル フォーマルシャツ";
        string itemNameEng = "Colorful Formal Shirt";
        int itemPrice = 80000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.YShirt_Colorful;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperInLong", null);
        tempDic.Add("Y-ShirtLong", yshirtWhite);

        // Its first flag is true where the other uppers pass false, and its fashion type is All
        // with value 20.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, true, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 20) { IsUnlock = false,ItemUnlockLevel = 9 });
    }

    /// <summary>
    /// An open cardigan over the border T-shirt; the same TShirt_Border material is used by the
    /// blue denim jacket.
    /// </summary>
    private ItemUpper CreateItem_CardiganShirt()
    {
        string itemNameJpn = "カーディガン＋シャツ";
        string itemNameEng = "Cardigan With Shirt";
        int itemPrice = 50000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.Cardigan_Shirt;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("CardiganOpen", cardiganBlack);
        tempDic.Add("TubeTop", TShirt_Border);

        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic) { IsUnlock = false, FashionType = EquipItemManager.FashionType.Sexy, FashionTypeValue = 11,  ItemUnlockLevel = 6, Icon = m_icon.cardigan_open});
    }

    /// <summary>
    /// The sweater has only a body slot and its own mesh, both with null materials.
    /// </summary>
    private ItemUpper CreateItem_KnitSweater()
    {
        string itemNameJpn = "ニット セーター";
        string itemNameEng = "Knit Sweater";
        int itemPrice = 35000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.KnitSweater;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        tempDic.Add("BodyUpperIn", null);
        tempDic.Add("KnitSweater", null);

        // The constructor receives Girly and 10, then the initializer assigns FashionType All and
        // FashionTypeValue 8. Because the initializer runs second, those are the last values
        // written.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 10) { IsUnlock = false, FashionType = EquipItemManager.FashionType.All, FashionTypeValue = 8, Icon = m_icon.knitSweater, ItemUnlockLevel = 5});
    }

    private ItemUpper CreateItem_KnitSweaterShort()
    {
        string itemNameJpn = "ニット ショートセーター";
        string itemNameEng = "Knit Sweater Short";
        int itemPrice = 35000;
        EquipItemManager.ItemID_Upper itemID = EquipItemManager.ItemID_Upper.KnitSweaterShort;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        // The short sweater uses "BodyUpperAll" instead of "BodyUpperIn", the only upper here with
        // that body key.
        tempDic.Add("BodyUpperAll", null);
        tempDic.Add("KnitSweaterShort", null);

        // As with the long sweater, the initializer's Sexy and 10 are written after the
        // constructor's Girly and 10.
        return (new ItemUpper(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 10) { IsUnlock = false, FashionType = EquipItemManager.FashionType.Sexy, FashionTypeValue = 10, Icon = m_icon.knitShortSweater, ItemUnlockLevel = 9});
    }


    /// <summary>
    /// Each skirt wrapper only chooses the mesh key, "SuitsSkirt" here, and forwards every other
    /// argument to CreateItem_BottomAllWithPants_BASE. With no optional arguments, an item gets
    /// Normal rarity, fashion type All and fashion value 0.
    /// </summary>
    private ItemBottom CreateItem_TightSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAllWithPants_BASE(icon, unlockLv, "SuitsSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }


    /// <summary>
    /// Same forwarding as the tight skirt, with the "UniformSkirt" mesh key.
    /// </summary>
    private ItemBottom CreateItem_PleatedSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAllWithPants_BASE(icon, unlockLv, "UniformSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }


    /// <summary>
    /// Forwards with the "FlareSkirt" mesh key.
    /// </summary>
    private ItemBottom CreateItem_FlareSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAllWithPants_BASE(icon, unlockLv, "FlareSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }


    /// <summary>
    /// Forwards with the "HighWaistFlareSkirt" mesh key.
    /// </summary>
    private ItemBottom CreateItem_HighWaistFlareSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAllWithPants_BASE(icon, unlockLv, "HighWaistFlareSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }

    /// <summary>
    /// Forwards with the "HighWaistSkirt" mesh key.
    /// </summary>
    private ItemBottom CreateItem_HighWaistSkirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomAllWithPants_BASE(icon, unlockLv, "HighWaistSkirt", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }

    /// <summary>
    /// The skinny denims forward to CreateItem_BottomIn_BASE instead of the AllWithPants builder
    /// the skirts use, keeping the same parameter order and defaults.
    /// </summary>
    private ItemBottom CreateItem_SkinnyDenim_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomIn_BASE(icon, unlockLv, "SkinnyDenim", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }

    /// <summary>
    /// Same as the skinny denim, but with the "SkinnyDenimLowCut" mesh key.
    /// </summary>
    private ItemBottom CreateItem_SkinnyDenimLowCut_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_BottomIn_BASE(icon, unlockLv, "SkinnyDenimLowCut", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }

    /// <summary>
    /// Shared builder for leg-wear. The default rarity is Rare, but every caller in this file
    /// passes one explicitly. Price is fixed at 10000 and unlock level at 1.
    /// </summary>
    private ItemSkinBottom CreateItem_SkinBottomSeries(EquipItemManager.ItemID_SkinBottom itemID, Sprite icon, string itemName, string itemNameEnglish, Material mat, Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Rare)
    {
        int itemPrice = 10000;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        // The same material goes on both the whole-body key and the lower-body key, so the two
        // meshes render with the leg-wear's material.
        tempDic.Add("BodyAll", mat);
        tempDic.Add("BodyBottomAll", mat);

        // Every call assigns the black knee-high material to the shared field, whichever mat was
        // passed. After any number of calls, the field holds skinBottomKneeHighBlack.
        nowSkinBottomMaterial = skinBottomKneeHighBlack;

        // Unlike the uppers, ItemSkinBottom takes one flag and the rarity before the initializer.
        return (new ItemSkinBottom(itemName, itemNameEnglish, itemPrice, itemID, tempDic, false, rarerity) { IsUnlock = false, ItemUnlockLevel = 1, Icon = icon});
    }

    private ItemSkinBottom CreateItem_RawLeg()
    {
        // Bare legs are modelled as a leg-wear item with the None ID and the raw-leg material, so
        // it passes through the same builder as the socks.
        string itemName = "生脚";
        string itemNameEnglish = "None";
        Sprite icon = m_icon.Leg_NoTights;
        EquipItemManager.ItemID_SkinBottom itemID = EquipItemManager.ItemID_SkinBottom.None;
        // GekiRare is passed for this entry, though it is the None item.
        return CreateItem_SkinBottomSeries(itemID, icon, itemName, itemNameEnglish, skinBottomRawLeg, Common.StatusManager.Rarerity.GekiRare);
    }

    private ItemSkinBottom CreateItem_KneeHighSox_Black()
    {
        string itemName = "ニーハイソックス（ブラック）";
        string itemNameEnglish = "KneeHighSox Black";
        Sprite icon = m_icon.kneeHigh_black;
        EquipItemManager.ItemID_SkinBottom itemID = EquipItemManager.ItemID_SkinBottom.KneeHigh_Black;
        // Black and red knee-highs are Normal, purple and argyle are Rare, and the last one below
        // is GekiRare.
        return CreateItem_SkinBottomSeries(itemID, icon, itemName, itemNameEnglish, skinBottomKneeHighBlack, Common.StatusManager.Rarerity.Normal);
    }

    private ItemSkinBottom CreateItem_KneeHighSox_Red()
    {
        string itemName = "ニーハイソックス（レッド）";
        string itemNameEnglish = "KneeHighSox Red";
        Sprite icon = m_icon.kneeHigh_red;
        EquipItemManager.ItemID_SkinBottom itemID = EquipItemManager.ItemID_SkinBottom.KneeHigh_Red;
        return CreateItem_SkinBottomSeries(itemID, icon, itemName, itemNameEnglish, skinBottomKneeHighRed, Common.StatusManager.Rarerity.Normal);
    }

    private ItemSkinBottom CreateItem_KneeHighSox_Purple()
    {
        string itemName = "ニーハイソックス（パープル）";
        string itemNameEnglish = "KneeHighSox Purple";
        Sprite icon = m_icon.kneeHigh_purple;
        EquipItemManager.ItemID_SkinBottom itemID = EquipItemManager.ItemID_SkinBottom.KneeHigh_Purple;
        return CreateItem_SkinBottomSeries(itemID, icon, itemName, itemNameEnglish, skinBottomKneeHighPurple, Common.StatusManager.Rarerity.Rare);
    }

    private ItemSkinBottom CreateItem_KneeHighSox_Argyle()
    {
        string itemName = "ニーハイソックス（アーガイル）";
        string itemNameEnglish = "KneeHighSox Argyle";
        Sprite icon = m_icon.kneeHigh_argyle;
        EquipItemManager.ItemID_SkinBottom itemID = EquipItemManager.ItemID_SkinBottom.KneeHigh_Argyle;
        return CreateItem_SkinBottomSeries(itemID, icon, itemName, itemNameEnglish, skinBottomKneeHighArgyle, Common.StatusManager.Rarerity.Rare);
    }

    private ItemSkinBottom CreateItem_KneeHighSox_Plain()
    {
        string itemName = "ニーハイソックス（チェック柄）";
        string itemNameEnglish = "KneeHighSox Plain";
        Sprite icon = m_icon.kneeHigh_plain;
        EquipItemManager.ItemID_SkinBottom itemID = EquipItemManager.ItemID_SkinBottom.KneeHigh_Plain;
        // This entry is GekiRare, the highest of the sock variants.
        return CreateItem_SkinBottomSeries(itemID, icon, itemName, itemNameEnglish, skinBottomKneeHighPlain, Common.StatusManager.Rarerity.GekiRare);
    }

    /// <summary>
    /// Hair items use the ItemID_HairFont enum and list the mesh names that make up the style, all
    /// with null materials.
    /// </summary>
    private ItemHair CreateItem_HairStyleA_Short()
    {
        string itemNameJpn = "ショートヘアA";
        string itemNameEng = "ShortHair A";
        int itemPrice = 10000;
        EquipItemManager.ItemID_HairFont itemID = EquipItemManager.ItemID_HairFont.HairStyleA_Short;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        // 前髪メッシュ以外
        tempDic.Add("HairFrontA", null);
        // Short hair A combines the "HairFrontA" fringe with these two front pieces; short hair B
        // swaps in "HairFront1_1" and adds a side piece.
        tempDic.Add("HairFront1_2", null);
        tempDic.Add("HairFront1_4", null);
        // 後ろ髪
        tempDic.Add("HairBack_Tail", null);
        // For short styles the back is made of the tail mesh and the short back mesh.
        tempDic.Add("HairBack_Short", null);

        // Rarity is set in the initializer here, whereas the clothing items pass it to the
        // constructor.
        return (new ItemHair(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic) { Rarerity= Common.StatusManager.Rarerity.Normal, IsUnlock = false, ItemUnlockLevel = 1, Icon = m_icon.hairStyleA_Short});
    }

    private ItemHair CreateItem_HairStyleB_Short()
    {
        string itemNameJpn = "ショートヘアB";
        string itemNameEng = "ShortHair B";
        int itemPrice = 10000;
        EquipItemManager.ItemID_HairFont itemID = EquipItemManager.ItemID_HairFont.HairStyleB_Short;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        // 前髪メッシュ以外
        tempDic.Add("HairFront1_1", null);
        tempDic.Add("HairFront1_2", null);
        tempDic.Add("HairFront1_4", null);
        // This side piece is what short hair B has beyond short hair A's front meshes.
        tempDic.Add("HairSide1_1", null);

        // 後ろ髪
        tempDic.Add("HairBack_Tail", null);
        tempDic.Add("HairBack_Short", null);

        // Same price, rarity and unlock level as short hair A, and the same hairStyleA_Short icon.
        return (new ItemHair(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic) { Rarerity = Common.StatusManager.Rarerity.Normal, IsUnlock = false, ItemUnlockLevel = 1, Icon = m_icon.hairStyleA_Short});
    }

    /// <summary>
    /// Middle hair A keeps short hair A's front meshes, adds the side piece, and swaps
    /// "HairBack_Short" for the middle back meshes below.
    /// </summary>
    private ItemHair CreateItem_HairStyleA_Middle()
    {
        string itemNameJpn = "ミドルヘアA";
        string itemNameEng = "MiddleHair A";
        int itemPrice = 10000;
        EquipItemManager.ItemID_HairFont itemID = EquipItemManager.ItemID_HairFont.HairStyleA_Middle;
        Dictionary<string, Material> tempDic = new Dictionary<string, Material>();
        // 前髪メッシュ以外
        tempDic.Add("HairFrontA", null);
        tempDic.Add("HairFront1_2", null);
        tempDic.Add("HairFront1_4", null);
        // ショートヘアから足されたメッシュ
        tempDic.Add("HairSide1_1", null);

        // 後ろ髪
        tempDic.Add("HairBack_Tail", null);
        tempDic.Add("HairBack_Middle", null);     // ポニーテール
        tempDic.Add("HairMiddleBackCull", null);  // うなじ

        // All three hair styles cost 10000, are Normal rarity and have unlock level 1.
        return (new ItemHair(itemNameJpn, itemNameEng, itemPrice, itemID, tempDic) { Rarerity = Common.StatusManager.Rarerity.Normal, IsUnlock = false, ItemUnlockLevel = 1, Icon = m_icon.hairStyleA_Middle});
    }
}
