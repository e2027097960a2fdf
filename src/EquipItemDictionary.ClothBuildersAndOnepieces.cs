/*
 * Builds equipment item definitions for the upper, bottom, one-piece and hat slots. Each item
 * holds Japanese and English names, a price, an integer ID, an unlock level, a fashion type and
 * value, and a map from object name to Material. Per-garment wrappers pass a fixed object name to
 * slot builders, which choose the body key and delegate to the OneItem or ListItem builders that
 * fill the fields and assemble the map. The concrete one-piece, hat and suit factories hard-code
 * their values and read Material and icon fields of this class at the moment they run. Every item
 * produced here starts with IsUnlock set to false.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;

public partial class EquipItemDictionary : MonoBehaviour
{
    /// <summary>
    /// Goes through CreateItem_UpperAll_BASE to CreateItemUpper_OneItem_BASE. For example, body
    /// texture B and cloth texture C give the map {"BodyUpperAll": B, "TubeTop": C}, with the
    /// remaining arguments copied through unchanged.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_TubeTop_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperAll_BASE(icon, unlockLv, "TubeTop", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }
    /// <summary>
    /// Uses the long-sleeve inner body key, not the all-upper one, so the map becomes
    /// {"BodyUpperInLong": textureBody, "Y-ShirtLong": textureCloth}.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_YShirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperInLong_BASE(icon, unlockLv, "Y-ShirtLong", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }
    /// <summary>
    /// Unlike the other upper wrappers, it needs two garment objects, so it goes through the list
    /// builder instead of the single-object path.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_Blouse_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        // The ribbon entry is stored with a null Material, and only the blouse object receives
        // textureCloth. Both keys must differ from the body key that is added first, or
        // Dictionary.Add throws.
        Dictionary<string, Material> lstObj = new Dictionary<string, Material>
		{
			{ "Y-ShirtBlouse", textureCloth },
			{ "UniformRibon", null }
        };

        // The result is the map {"BodyUpperInLong": textureBody, "Y-ShirtBlouse": textureCloth,
        // "UniformRibon": null}.
        return CreateItemUpper_ListItem_BASE(icon, unlockLv, "BodyUpperInLong", lstObj, nameJpn, nameEng, id, price, textureBody, rarerity, type, fashionTypeVal);
    }
    /// <summary>
    /// Same path as the tube top, through the all-upper body key, so the map is {"BodyUpperAll":
    /// textureBody, "NoSleeveShirt": textureCloth}.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_NoSleeveShirt_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperAll_BASE(icon, unlockLv, "NoSleeveShirt", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }
    /// <summary>
    /// Same path as the tube top. It yields {"BodyUpperAll": textureBody, "CutSewn": textureCloth}.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_CutSewn_BASE(Sprite icon, int unlockLv, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
    {
        return CreateItem_UpperAll_BASE(icon, unlockLv, "CutSewn", nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
    }
    /// <summary>
    /// Takes no body texture. The whole-body key is always stored with a null Material, and only
    /// the garment object receives textureCloth.
    /// </summary>
    private EquipItemDictionary.ItemOnepiece CreateItem_AllBodyOnepiece_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Onepiece id, int price, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemOnepiece item = new EquipItemDictionary.ItemOnepiece();
		item.Rarerity = rarerity;
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		// The fixed key goes in first. If objName is also "BodyAll", the next Add throws
		// ArgumentException, and a null objName throws ArgumentNullException.
		dicItem_NameAndMaterial.Add("BodyAll", null);
		dicItem_NameAndMaterial.Add(objName, textureCloth);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;
		item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;

		return item;
	}
    /// <summary>
    /// Builds an ItemUpper but takes a one-piece ID enum, and only its integer value is kept in
    /// ItemID. It has no rarerity parameter and never assigns Rarerity, so the item keeps whatever
    /// ItemUpper sets on construction.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_AllBodyCloth_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Onepiece id, int price, Material textureCloth, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemUpper item = new EquipItemDictionary.ItemUpper();
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		// Same two-entry layout as the one-piece builder above: "BodyAll" with null, then objName
		// with textureCloth. An objName equal to "BodyAll" throws here as well.
		dicItem_NameAndMaterial.Add("BodyAll", null);
		dicItem_NameAndMaterial.Add(objName, textureCloth);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;
		item.IsUnlock = false;
        item.ItemUnlockLevel = unlockLv;

		return item;
	}

    /// <summary>
    /// Single-object bottom builder. Its parameter order is icon, unlockLv, bodyObjName, while the
    /// upper counterpart takes bodyObjName before unlockLv, so positional calls are not
    /// interchangeable.
    /// </summary>
    private EquipItemDictionary.ItemBottom CreateItemBottom_OneItem_BASE(Sprite icon, int unlockLv, string bodyObjName, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemBottom item = new EquipItemDictionary.ItemBottom();
		item.Rarerity = rarerity;
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		// The body key takes textureBody and the garment key takes textureCloth. The two names
		// must differ, or the second Add throws.
		dicItem_NameAndMaterial.Add(bodyObjName, textureBody);
		dicItem_NameAndMaterial.Add(objName, textureCloth);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = unlockLv;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;

		return item;
	}

    /// <summary>
    /// Common sink for the upper wrappers. It copies every argument onto a new ItemUpper and builds
    /// a two-entry map, body object first and garment object second.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItemUpper_OneItem_BASE(Sprite icon, string bodyObjName, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemUpper item = new EquipItemDictionary.ItemUpper();
		item.Rarerity = rarerity;
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		dicItem_NameAndMaterial.Add(bodyObjName, textureBody);
		dicItem_NameAndMaterial.Add(objName, textureCloth);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = unlockLv;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;

		return item;
	}

    /// <summary>
    /// Generalises the single-object builder to any number of garment objects. The body entry is
    /// added first, then every pair from lstObj is copied in.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItemUpper_ListItem_BASE(Sprite icon, int unlockLv, string bodyObjName, Dictionary<string, Material> lstObj, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemUpper item = new EquipItemDictionary.ItemUpper();
		item.Rarerity = rarerity;
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		dicItem_NameAndMaterial.Add(bodyObjName, textureBody);
		// An empty lstObj leaves only the body entry. A key in lstObj equal to bodyObjName makes
		// Add throw partway through, and the partially built item is then never returned.
		foreach (KeyValuePair<string, Material> data in lstObj)
		{
			dicItem_NameAndMaterial.Add(data.Key, data.Value);
		}
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = unlockLv;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;

		return item;
	}

    private EquipItemDictionary.ItemUpper CreateItem_UpperAll_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		// Fixes the body key to "BodyUpperAll". Note that bodyObjName comes second in the
		// forwarded arguments, matching CreateItemUpper_OneItem_BASE.
		return CreateItemUpper_OneItem_BASE(icon, "BodyUpperAll", unlockLv, objName, nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
	}
    private EquipItemDictionary.ItemUpper CreateItem_UpperIn_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		// Fixes the body key to "BodyUpperIn". Otherwise it is the same as the all-upper variant.
		return CreateItemUpper_OneItem_BASE(icon, "BodyUpperIn", unlockLv, objName, nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
	}
    private EquipItemDictionary.ItemUpper CreateItem_UpperInLong_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Upper id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		// Fixes the body key to "BodyUpperInLong". The Y-shirt wrapper uses this path.
		return CreateItemUpper_OneItem_BASE(icon, "BodyUpperInLong", unlockLv, objName, nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
	}

    /// <summary>
    /// Builds its own three-entry map instead of delegating, because it also needs a "Pants" entry.
    /// For example, objName "Skirt" gives {"BodyBottomAll": textureBody, "Skirt": textureCloth,
    /// "Pants": null}.
    /// </summary>
    private EquipItemDictionary.ItemBottom CreateItem_BottomAllWithPants_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemBottom item = new EquipItemDictionary.ItemBottom();
		item.Rarerity = rarerity;
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		dicItem_NameAndMaterial.Add("BodyBottomAll", textureBody);
		dicItem_NameAndMaterial.Add(objName, textureCloth);
		// Added last, so an objName of "Pants" throws ArgumentException only at this third Add.
		dicItem_NameAndMaterial.Add("Pants", null);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = unlockLv;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;
		return item;
	}
	/// <summary>
	/// Same as the pants variant minus the "Pants" entry. It is written out in full rather than
	/// routed through CreateItemBottom_OneItem_BASE with "BodyBottomAll", which would give the same
	/// map.
	/// </summary>
	private EquipItemDictionary.ItemBottom CreateItem_BottomAll_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		EquipItemDictionary.ItemBottom item = new EquipItemDictionary.ItemBottom();
		item.Rarerity = rarerity;
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish = nameEng;
		item.ItemPrice = price;
		item.ItemID = (int)id;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		dicItem_NameAndMaterial.Add("BodyBottomAll", textureBody);
		dicItem_NameAndMaterial.Add(objName, textureCloth);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = unlockLv;
		item.FashionType = type;
		item.FashionTypeValue = fashionTypeVal;
		return item;
	}
	/// <summary>
	/// Delegates with the body key "BodyBottomIn". That map is {"BodyBottomIn": textureBody,
	/// objName: textureCloth}.
	/// </summary>
	private EquipItemDictionary.ItemBottom CreateItem_BottomIn_BASE(Sprite icon, int unlockLv, string objName, string nameJpn, string nameEng, EquipItemManager.ItemID_Bottom id, int price, Material textureBody, Material textureCloth, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, EquipItemManager.FashionType type = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
	{
		return CreateItemBottom_OneItem_BASE(icon, unlockLv, "BodyBottomIn", objName, nameJpn, nameEng, id, price, textureBody, textureCloth, rarerity, type, fashionTypeVal);
	}
	/// <summary>
	/// Hat with the ItemID ItemID_Hat.NurseCap (1005); it must not collide with
	/// other hat IDs. Icon, Rarerity and FashionType are left at their defaults. CanMove is set
	/// only on this item among those shown.
	/// </summary>
	private EquipItemDictionary.ItemHat CreateItem_NurseCap()
	{
		EquipItemDictionary.ItemHat item = new EquipItemDictionary.ItemHat();
		item.ItemNameJapanese = "ナースキャップ";
		item.ItemNameEnglish = "NurseCap";
		item.ItemPrice = 10000;
		item.ItemID = (int)EquipItemManager.ItemID_Hat.NurseCap;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>();
		// The map has one entry and no body key, unlike every other item built here. The cap
		// object is stored with a null Material.
		dicItem_NameAndMaterial.Add("NurseCap", null);
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = 7;
		item.CanMove = true;
		return item;
	}
	/// <summary>
	/// Uses the ItemOnepiece constructor instead of the property-by-property style. Its map has two
	/// keys, "BodyAll" and "NurseCloth", both with a null Material, and no Icon is assigned.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_Nurse_pink()
	{
		string nameJP = "ナース";
		string nameEN = "Nurse";
		int price = 20000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Nurse_Pink;
		Dictionary<string, Material> lstObj = new Dictionary<string, Material>
		{ 
			{ "BodyAll", null },
			{ "NurseCloth", null },
		};
		// Object-initializer assignments run after the constructor body. IsUnlock and
		// ItemUnlockLevel therefore take these values whatever the constructor set.
		return new ItemOnepiece(nameJP, nameEN, price, id, lstObj, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0) { IsUnlock = false, ItemUnlockLevel = 7 };
	}
    #region ワンピース
    /// <summary>
    /// Beige and Black differ only in name, ID and knit material. Both use the "BodyIn" key, unlock
    /// at level 3, cost 20000 and assign no Icon.
    /// </summary>
    private EquipItemDictionary.ItemOnepiece CreateItem_Onepiece_Beige()
	{
		string nameJpn = "ワンピース(ベージュ)";
		string nameEng = "Onepiece Beige";
		int price = 20000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Onepiece_Beige;
		
		// The knit entry stores whatever onepiece_Beige holds when this method runs, so the field
		// must be assigned before the factory is called to carry a Material.
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyIn", null },
			{ "KnitOneP", onepiece_Beige }
		};
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0) { IsUnlock = false, ItemUnlockLevel = 3 };
	}
	private EquipItemDictionary.ItemOnepiece CreateItem_Onepiece_Black()
	{
		string nameJpn = "ワンピース(黒)";
		string nameEng = "Onepiece Black";
		int price = 20000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Onepiece_Black;

		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyIn", null },
			{ "KnitOneP", onepiece_Black }
		};
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0) { IsUnlock = false, ItemUnlockLevel = 3 };
	}
    /// <summary>
    /// A one-piece made of shirt and skirt objects. Its map holds upper and bottom body keys
    /// alongside garment keys, and both "Pants" and the skirt have a null Material.
    /// </summary>
    private EquipItemDictionary.ItemOnepiece CreateItem_FormalSetUp()
	{
		string nameJpn = "フォーマルセットアップ";
		string nameEng = "Formal SetUp";
		int price = 60000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Onepiece_FormalShirt;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "Pants", null },
			{ "BodyUpperInLong", null },
			{ "Y-ShirtUp", yshirtDot },
			{ "BodyBottomAll", null },
			{ "HighWaistSkirt", null }
		};
		// FashionType.Cool with value 7, unlock level 6. The Icon is set in the initializer, so it
		// is read from m_icon at call time.
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 7)
		{ 
			IsUnlock = false, ItemUnlockLevel = 6,
			Icon = m_icon.formal_navy
		};
	}
	/// <summary>
	/// Same shirt layout as FormalSetUp but with the striped shirt material, textured leg tights on
	/// "BodyBottomAll", and a flare skirt object in place of the plain skirt.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_FormalSetUp2()
	{
		string nameJpn = "フォーマルセットアップ2";
		string nameEng = "Formal SetUp2";
		int price = 60000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Onepiece_FormalShirt2;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "Pants", null },
			{ "BodyUpperInLong", null },
			{ "Y-ShirtUp", yshirtStripe },
			{ "BodyBottomAll", defaultLegTights },
			{ "HighWaistFlareSkirt", flareSkirtRedFlower }
		};
		// Passes FashionType.All with value 8, and unlocks at level 7, one level above
		// FormalSetUp.
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 8)
		{ 
			IsUnlock = false, ItemUnlockLevel = 7,
			Icon = m_icon.formal_redFlower
		};
	}
	/// <summary>
	/// Swaps the long-sleeve upper body and Y-shirt for "BodyUpperAll" with a white "CutSewn", and
	/// uses the "FlareSkirt" object.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_FormalSetUp3(){
		string nameJpn = "フォーマルセットアップ3";
		string nameEng = "Formal SetUp3";
		int price = 60000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Onepiece_FormalShirt3;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "Pants", null },
			{ "BodyUpperAll", null },
			{ "CutSewn", CutSewnWhite },
			{ "BodyBottomAll", defaultLegTights },
			{ "FlareSkirt", flareSkirtCrimsonRed }
		};
		// FashionType.Girly with value 7, unlock level 8. All three formal set-ups share price
		// 60000.
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 7)
		{ 
			IsUnlock = false, ItemUnlockLevel = 8,
			Icon = m_icon.formal_cutsewnRedFlare
		};
	}
	/// <summary>
	/// The most expensive one-piece here at 170000, and one of three given ChoGekiRare, along with
	/// the two bunny outfits. It unlocks at level 17, the highest shown.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_OnepieceMiniSkirt()
	{
		string nameJpn = "ミニスカートワンピース";
		string nameEng = "Onepiece MiniSkirt";
		int price = 170000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.Onepiece_MiniSkirt;
		// Upper and bottom garments get separate materials, and both body keys are stored with
		// null. The key spellings must match the object names exactly as written here.
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperAll", null },
			{ "MiniOnpeiceUpper", MiniSkirtOnepieceTops },
			{ "BodyBottomAll", null },
			{ "HighWaistMiniSkirt", MiniSkirtOnepieceBottoms }
		};
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.ChoGekiRare, EquipItemManager.FashionType.All, 0)
		{ 
			IsUnlock = false, ItemUnlockLevel = 17,
			Icon = m_icon.miniOnepiece_redCheck
		};
	}
	/// <summary>
	/// White, Black and Red share price, FashionType.Sexy with value 10, and the same three-key
	/// layout. Only the knit material, ID, icon and unlock level differ.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_DarlingKnitOnepiece_White()
	{
		string nameJpn = "ダーリンニットワンピース(白)";
		string nameEng = "Darling KnitOnepiece White";
		int price = 50000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.DarlingKnitOnepiece_White;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperIn", null },
			{ "BodyBottomAll", defaultLegTights },
			{ "DarlingKnitOnepiece", DarlingKnitOnepiece_White }
		};
		// Unlock level 9, the same as Black. Red below uses level 10.
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Sexy, 10)
		{ 
			IsUnlock = false, ItemUnlockLevel = 9,
			Icon = m_icon.darlingKnit_beige
		};
	}
	private EquipItemDictionary.ItemOnepiece CreateItem_DarlingKnitOnepiece_Black()
	{
		string nameJpn = "ダーリンニットワンピース(黒)";
		string nameEng = "Darling KnitOnepiece Black";
		int price = 50000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.DarlingKnitOnepiece_Black;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperIn", null },
			{ "BodyBottomAll", defaultLegTights },
			{ "DarlingKnitOnepiece", DarlingKnitOnepiece_Black }
		};
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Sexy, 10)
		{ 
			IsUnlock = false, ItemUnlockLevel = 9,
			Icon = m_icon.darlingKnit_black
		};
	}
	private EquipItemDictionary.ItemOnepiece CreateItem_DarlingKnitOnepiece_Red()
	{
		string nameJpn = "ダーリンニットワンピース(赤)";
		string nameEng = "Darling KnitOnepiece Red";
		int price = 50000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.DarlingKnitOnepiece_Red;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperIn", null },
			{ "BodyBottomAll", defaultLegTights },
			{ "DarlingKnitOnepiece", DarlingKnitOnepiece_Red }
		};
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Sexy, 10)
		{ 
			IsUnlock = false, ItemUnlockLevel = 10,
			Icon = m_icon.darlingKnit_red
		};
	}
	/// <summary>
	/// Shirt-and-shorts outfit stored as a one-piece. FashionType.Sexy with value 30 is the largest
	/// fashion value in this group.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_HarleyStyle()
	{
		string nameJpn = "バッドガール";
		string nameEng = "Bad Girl";
		int price = 100000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.HarleyStyle;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperAll", null },
			{ "T-Shirt", Harley_Shirt },
			{ "BodyBottomAll", defaultLegTights },
			{ "SuperShortPants", Harley_Pants }
		};
		// Unlock level 13. Price 100000 sits between the knit one-pieces and the bunny outfits.
		return new ItemOnepiece(nameJpn, nameEng, price, id, dicItem_NameAndMaterial, false, false, StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Sexy, 30)
		{ 
			IsUnlock = false, ItemUnlockLevel = 13,
			Icon = m_icon.badGirl
		};
	}
	/// <summary>
	/// Black and Red variants differ only in names, ID, body-suit material and icon. Tail and ear
	/// objects are included with a null Material.
	/// </summary>
	private EquipItemDictionary.ItemOnepiece CreateItem_BunnyGirl_Black()
	{
		string nameJpn = "バニーガール（ブラック）";
		string nameEng = "BunnyGirl Black";
		int price = 250000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.BunnyGirl_Black;
		Dictionary<string, Material> lstObj = new Dictionary<string, Material>
		{
			{ "BodyAll", null },
			{ "BunnyGirl", bunnyGirlBlack },
			{ "BunnyGirlTail", null },
			{ "BunnyEar", null },
		};
		// ChoGekiRare, price 250000, unlock level 15, FashionType.All with value 0.
		return new ItemOnepiece(nameJpn, nameEng, price, id, lstObj, false, false, StatusManager.Rarerity.ChoGekiRare, EquipItemManager.FashionType.All, 0)
		{ 
			IsUnlock = false, ItemUnlockLevel = 15,
			Icon = m_icon.clothBunnyGirl_black
		};
	}
	private EquipItemDictionary.ItemOnepiece CreateItem_BunnyGirl_Red()
	{
		string nameJpn = "バニーガール（レッド）";
		string nameEng = "BunnyGirl Red";
		int price = 250000;
		EquipItemManager.ItemID_Onepiece id = EquipItemManager.ItemID_Onepiece.BunnyGirl_Red;
		Dictionary<string, Material> lstObj = new Dictionary<string, Material>
		{
			{ "BodyAll", null },
			{ "BunnyGirl", bunnyGirlRed },
			{ "BunnyGirlTail", null },
			{ "BunnyEar", null },
		};
		return new ItemOnepiece(nameJpn, nameEng, price, id, lstObj, false, false, StatusManager.Rarerity.ChoGekiRare, EquipItemManager.FashionType.All, 0)
		{ 
			IsUnlock = false, ItemUnlockLevel = 15,
			Icon = m_icon.clothBunnyGirl_red
		};
	}
    #endregion
    /// <summary>
    /// Suit jacket with the ItemID ItemID_Upper.Suits_TypeA (4902). Rarerity stays at its default because it is
    /// not assigned.
    /// </summary>
    private EquipItemDictionary.ItemUpper CreateItem_Suits_A()
	{
		EquipItemDictionary.ItemUpper item = new EquipItemDictionary.ItemUpper();
		item.ItemNameJapanese = "スーツジャケット A";
		item.ItemNameEnglish = "Suits Jacket A";
		item.ItemPrice = 50000;
		item.ItemID = (int)EquipItemManager.ItemID_Upper.Suits_TypeA;
		// Three objects: the inner body key and the shirt with null, and the jacket with
		// suitsJacketBlack.
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperIn", null },
			{ "SuitsJacket", suitsJacketBlack },
			{ "Shirt", null }
		};
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = 3;
		// Icon is assigned after the map and unlock fields. Only its value matters, since these
		// are independent property sets.
		item.Icon = m_icon.suits;
		item.FashionType = EquipItemManager.FashionType.Cool;
		item.FashionTypeValue = 10;
		return item;
	}
	/// <summary>
	/// Differs from Suits_A in price (70000), unlock level (5) and the half-shirt object. It also
	/// assigns no Icon, and, like Suits_A, leaves Rarerity unassigned.
	/// </summary>
	private EquipItemDictionary.ItemUpper CreateItem_Suits_B()
	{
		EquipItemDictionary.ItemUpper item = new EquipItemDictionary.ItemUpper();
		item.ItemNameJapanese = "スーツジャケット B";
		item.ItemNameEnglish = "Suits Jacket B";
		item.ItemPrice = 70000;
		item.ItemID = (int)EquipItemManager.ItemID_Upper.Suits_TypeB;
		Dictionary<string, Material> dicItem_NameAndMaterial = new Dictionary<string, Material>
		{
			{ "BodyUpperIn", null },
			{ "SuitsJacket", suitsJacketBlack },
			{ "ShirtHalf", null }
		};
		item.DicItem_NameAndMaterial = dicItem_NameAndMaterial;
		item.IsUnlock = false;
		item.ItemUnlockLevel = 5;
		item.FashionType = EquipItemManager.FashionType.Cool;
		item.FashionTypeValue = 10;
		return item;
	}
}
