/*
 * Builds catalogue entries for front hairstyles, back hairstyles, coloured contact lenses and
 * eyewear, with one factory method per entry. Each method sets a Japanese and an English name, a
 * price, an ID from one of EquipItemManager's ID enums and a fresh map from part name to Material.
 * It passes these to the item type's constructor, then sets unlock state, unlock level, icon and
 * sometimes rarity or fashion data in an object initializer. Those initializer assignments run
 * after the constructor, so they replace whatever the constructor stored for the same properties.
 * The methods read the instance field m_icon and the eye and glasses Material fields when called,
 * so those fields must be assigned before any method here runs.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class EquipItemDictionary : MonoBehaviour
{
	/* ==============================================
	 *  ゲームオブジェクトコンポーネント
	 * ============================================== */
	#region GameObjectComponent

	/* ===============================================
	 *  装備品パーツ内容クラスオブジェクトを作成
	 * =============================================== */
	#region CreateItem

	#region	髪型アイテム
	ItemHair CreateItem_HairStyleA_OutsideCurlyHair()				//	ヘアースタイルA：外ハネカーリーヘア
	{
		// The two display names are passed to every item constructor in this file in the same
		// order, Japanese first and English second.
		var itemNameJap = "外はねカーリーヘア";
		var itemNameEng = "Outside Curly";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairFont.HairStyleA_OutsideCurly;
		// Part names are keys in a Dictionary<string, Material> with the default case-sensitive
		// comparer, so any lookup by part name must match spelling and case exactly. Every hair
		// entry stores null as each value. A collection initializer calls Add, so a repeated key
		// in any of these maps would throw ArgumentException when the method runs.
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFrontA",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairBack_Tail", null },
			{ "HairSideOutHane", null },
			{"HairBack_Middle",null },
			{"HairMiddleBackCull",null },
		};
		// This constructor call passes no rarity, so Rarerity is set in the initializer. The
		// initializer runs after the constructor returns and replaces any default rarity the
		// constructor chose.
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false)
		{
			Rarerity = Common.StatusManager.Rarerity.Rare,
			IsUnlock = false ,										//	最初から使用できるか
			ItemUnlockLevel = 1 ,										//	アイテムを解放するまでに必要なプレイヤーレベル
			Icon = m_icon.hairStyleA_OutsideCurl ,
		};

		// Each call builds a new map and a new item, so a caller that changes one returned entry
		// does not affect the entries later calls return.
		return item;
	}
	/// <summary>
	/// Differs from the outside-curl style only in its side part: HairSideInCurl replaces
	/// HairSideOutHane. The other six part names, the price, the rarity and the unlock level are
	/// the same.
	/// </summary>
	ItemHair CreateItem_HairStyleA_InsideCurlyHair()					//	ヘアースタイルA：内巻きカーリーヘア
	{
		var itemNameJap = "内巻きカーリーヘア";
		var itemNameEng = "Inside Curly";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairFont.HairStyleA_InsideCurly;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFrontA",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairBack_Tail", null },
			{ "HairSideInCurl", null },
			{"HairBack_Middle",null },
			{"HairMiddleBackCull",null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false)
		{
			Rarerity = Common.StatusManager.Rarerity.Rare,
			IsUnlock = false ,										//	最初から使用できるか
			ItemUnlockLevel = 1 ,										//	アイテムを解放するまでに必要なプレイヤーレベル
			Icon = m_icon.hairStyleA_InsideCurl ,
		};

		return item;
	}
	/// <summary>
	/// The long variant drops HairSideOutHane, HairBack_Middle and HairMiddleBackCull. It adds
	/// HairSide1_1, HairBack_Long and HairLongBackCull, and keeps the three front parts and
	/// HairBack_Tail.
	/// </summary>
	ItemHair CreateItem_HairStyleA_Long()							//	ヘアースタイルA：ロングヘア
	{
		var itemNameJap = "ロングヘアA";
		var itemNameEng = "LongHair A";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairFont.HairStyleA_Long;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFrontA",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairSide1_1", null },
			{ "HairBack_Tail", null },
			{ "HairBack_Long", null },
			{"HairLongBackCull" ,null},
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false)
		{
			Rarerity = Common.StatusManager.Rarerity.Rare,
			IsUnlock = false ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.hairStyleA_Long ,
		};

		return item;
	}
	/// <summary>
	/// Same parts as the plain long style except that HairBack_LongWide replaces HairBack_Long. It
	/// is the only front style here whose rarity is set to GekiRare.
	/// </summary>
	ItemHair CreateItem_HairStyleA_LongWide()						//	ヘアースタイルA：ロングワイドヘア
	{
		var itemNameJap = "ロングワイドヘアA";
		var itemNameEng = "LongWideHair A";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairFont.HairStyleA_LongWide;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFrontA",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairSide1_1", null },
			{ "HairBack_Tail", null },
			{ "HairBack_LongWide", null },
			{"HairLongBackCull" ,null},
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false)
		{
			Rarerity = Common.StatusManager.Rarerity.GekiRare,
			IsUnlock = false ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.hairStyleA_LongWide ,
		};

		return item;
	}

	/// <summary>
	/// The entry-level front style: at 7000 it is the cheapest front hairstyle, and it is one of
	/// the few entries marked unlocked from the start.
	/// </summary>
	ItemHair CreateItem_HairDef()									//	ヘアースタイルA
	{
		var itemNameJap = "ヘアースタイルA";
		var itemNameEng = "HairStyle A";
		int price = 7000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeA;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFront1_1",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairSide1_1", null },
		};
		// Neither rarity nor fashion data is passed or assigned here, so both keep whatever values
		// the shorter constructor overload gives them.
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false)
		{
			IsUnlock = true ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.hairFont_A , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeB()									//	ヘアースタイルB
	{
		var itemNameJap = "ヘアースタイルB";
		var itemNameEng = "HairStyle B";
		int price = 9000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeB;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFront1_2",null},
			{ "HairFront1_4", null },
			{ "HairFront3_1", null },
		};
		// This overload takes rarity, fashion type and a fashion value as trailing arguments: here
		// Normal, All and 5. The fashion values given across this file range from 3, for the basic
		// back styles, to 15, for the twin tail.
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 5)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			Icon = m_icon.hairFont_B , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeC()									//	ヘアースタイルC
	{
		var itemNameJap = "ヘアースタイルC";
		var itemNameEng = "HairStyle C";
		int price = 9000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeC;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFrontBob",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairSide1_1", null },
			{ "HairSide5_1", null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 5)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			Icon = m_icon.hairFont_C , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeD()									//	ヘアースタイルD
	{
		var itemNameJap = "ヘアースタイルD";
		var itemNameEng = "HairStyle D";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeD;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFront_Gorgeous",null},
			{ "HairFront1_3", null },
			{ "HairFront1_4", null },
			{ "HairSide2_2", null },
			{ "HairSideLong", null },
		};
		// D pairs the Cool fashion type with value 10 and unlock level 5. G pairs Sexy and H pairs
		// Girly with the same value and level, while every front entry typed All carries 5.
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 10)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.hairFont_D , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeE()									//	ヘアースタイルE
	{
		var itemNameJap = "ヘアースタイルE";
		var itemNameEng = "HairStyle E";
		int price = 9000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeE;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFrontBob_Type2",null},
			{ "HairFront1_2", null },
			{ "HairFront1_4", null },
			{ "HairSide1_1", null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 5)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			Icon = m_icon.hairFont_E , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeF()									//	ヘアースタイルF
	{
		var itemNameJap = "ヘアースタイルF";
		var itemNameEng = "HairStyle F";
		int price = 9000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeF;
		// F's map holds a single part, HairCenter, the smallest part set among the hair entries.
		var mesh = new Dictionary<string, Material>()
		{
			{"HairCenter",null},
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 5)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			Icon = m_icon.hairFont_F , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeG()									//	ヘアースタイルG
	{
		var itemNameJap = "ヘアースタイルG";
		var itemNameEng = "HairStyle G";
		int price = 12000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeG;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFront_Gal",null},
			{ "HairFront1_3", null },
			{ "HairFront1_4", null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Sexy, 10)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.hairFont_G , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeH()									//	ヘアースタイルH
	{
		var itemNameJap = "ヘアースタイルH";
		var itemNameEng = "HairStyle H";
		int price = 15000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeH;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFront5_1",null},
			{ "HairFront5_2", null },
			{ "HairSide5_1", null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 10)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.hairFont_H , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeI()									//	ヘアースタイルI
	{
		var itemNameJap = "ヘアースタイルI";
		var itemNameEng = "HairStyle I";
		int price = 15000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeI;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairHarleyFront",null},
			{ "HairHarleyBackForFront", null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 5)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.hairFont_I , 
		};

		return item;
	}
	ItemHair CreateItem_HairTypeJ()									//	ヘアースタイルJ
	{
		var itemNameJap = "ヘアースタイルJ";
		var itemNameEng = "HairStyle J";
		int price = 15000;
		var itemID = EquipItemManager.ItemID_HairFont.Hair_TypeJ;
		var mesh = new Dictionary<string, Material>()
		{
			{"HairFront4_1",null},
			{ "HairFront1_2", null },
			{ "HairFront1_3", null },
			{ "HairFront1_4", null },
			{ "HairHarleyBackForFront", null },
		};
		var item = new ItemHair(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 5)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.hairFont_I , 
		};

		return item;
	}
#endregion

	#region	後ろ髪
	/// <summary>
	/// Back-hair entries use ItemHairBack and are built the same way as the front styles. The twin
	/// tail has the highest fashion value here, 15, and the highest unlock level in this file, 8.
	/// </summary>
	ItemHairBack CreateItem_HairBack_TwinTail()
	{
		var itemNameJap = "ヘアースタイル ツインテール";
		var itemNameEng = "HairStyle TwinTail";
		int price = 15000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_TwinTail;
		var mesh = new Dictionary<string, Material>()
		{
			{  "HairHarleyBack",null  },
			{  "HairTwinTail" ,null },
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 15)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 8 ,
			Icon = m_icon.hairBack_twinTail ,
		};

		return item;
	}
	/// <summary>
	/// Middle_A's three parts are exactly the three back part names that the two curly StyleA front
	/// entries include in their own maps.
	/// </summary>
	ItemHairBack CreateItem_HairBack_Middle_A()
	{
		var itemNameJap = "ミドルヘアA";
		var itemNameEng = "HairBack Middle A";
		int price = 7000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_Middle_TypeA;
		var mesh = new Dictionary<string, Material>()
		{
			{ "HairBack_Tail", null },
			{ "HairBack_Middle", null },
			{"HairMiddleBackCull" ,null},
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 3)
		{
			IsUnlock = true ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.hairBack_middle ,
		};

		return item;
	}
	/// <summary>
	/// Middle_B is Middle_A plus HairSideInCurl, the side part that the inside-curl front style
	/// also lists. Like Middle_A it is unlocked from the start at level 1.
	/// </summary>
	ItemHairBack CreateItem_HairBack_Middle_B()
	{
		var itemNameJap = "ミドルヘアB";
		var itemNameEng = "HairBack Middle B";
		int price = 7000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_Middle_TypeB;
		var mesh = new Dictionary<string, Material>()
		{
			{ "HairBack_Tail", null },
			{ "HairBack_Middle", null },
			{"HairMiddleBackCull" ,null},
			{"HairSideInCurl",null },
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 3)
		{
			IsUnlock = true ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.hairBack_middle ,
		};

		return item;
	}
	/// <summary>
	/// Short pairs HairBack_Tail with HairBack_Short. No cull part is listed, unlike the middle and
	/// long back styles.
	/// </summary>
	ItemHairBack CreateItem_HairBack_Short()								//	ボブ
	{
		var itemNameJap = "ショートヘア";
		var itemNameEng = "HairBack Short";
		int price = 9000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_Short;
		var mesh = new Dictionary<string, Material>()
		{
			{ "HairBack_Tail", null },
			{ "HairBack_Short", null },
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 3)
		{
			IsUnlock = true ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.hairBack_short ,
		};

		return item;
	}
	/// <summary>
	/// LongStraight uses the same three back parts as the StyleA long front entry, apart from that
	/// entry's front and side pieces.
	/// </summary>
	ItemHairBack CreateItem_HairBack_LongStraight()								//	ロングストレート
	{
		var itemNameJap = "ロングストレートヘア";
		var itemNameEng = "HairBack Long Straight";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_LongStraight;
		var mesh = new Dictionary<string, Material>()
		{
			{ "HairBack_Tail", null },
			{ "HairBack_Long", null },
			{"HairLongBackCull" ,null},
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 7)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			Icon = m_icon.hairBack_long ,
		};

		return item;
	}
	/// <summary>
	/// Up holds only HairBack_Tail. Every back entry except the twin tail lists that part.
	/// </summary>
	ItemHairBack CreateItem_HairBack_Up()									//	アップヘア
	{
		var itemNameJap = "アップヘア";
		var itemNameEng = "HairBack Tail";
		int price = 9000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_Up;
		var mesh = new Dictionary<string, Material>()
		{
			{ "HairBack_Tail", null },
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Cool, 10)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 2 ,
			Icon = m_icon.hairBack_up ,
		};

		return item;
	}
	/// <summary>
	/// LongWide pairs HairBack_LongWide with the same HairLongBackCull part that LongStraight uses,
	/// and carries the Sexy fashion type with value 10.
	/// </summary>
	ItemHairBack CreateItem_HairBack_LongWide()						//	ロングワイドヘア
	{
		var itemNameJap = "ロングストレートワイド";
		var itemNameEng = "HairBack LongWide";
		int price = 10000;
		var itemID = EquipItemManager.ItemID_HairBack.HairBack_LongWide;
		var mesh = new Dictionary<string, Material>()
		{
			{ "HairBack_Tail", null },
			{ "HairBack_LongWide", null },
			{"HairLongBackCull" ,null},
		};
		var item = new ItemHairBack(itemNameJap, itemNameEng, price, itemID, mesh, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Sexy, 10)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.hairBack_longWide ,
		};

		return item;
	}
	#endregion

	#region	カラーコンタクト
	ItemEyeContact CreateItem_ColorEye_Brown()								//	カラーコンタクト：ブラウン
	{
		var itemNameJap = "カラーコンタクト(ブラウン)";
		var itemNameEng = "Color Contacts Brown";
		int price = 5000;
		var itemID = EquipItemManager.ItemID_EyeContact.Eye_Brown;
		// Both EyeBallL and EyeBallR map to the same Material field, so the two eyes share one
		// Material reference. If the field is still null when this runs, null is stored for both
		// keys.
		var mesh = new Dictionary<string,Material>()
		{
			{"EyeBallL", eyeBrown },
			{ "EyeBallR", eyeBrown },
		};
		// ItemEyeContact takes two bools after the map, and every contact entry passes false for
		// both. Brown passes no rarity and sets no ItemUnlockLevel, so both stay at the type's
		// defaults. The other colours set level 1, 4 or 5.
		var item = new ItemEyeContact(itemNameJap, itemNameEng, price, itemID, mesh, false, false)
		{
			IsUnlock = false ,
			Icon = m_icon.eye_brown ,
		};

		return item;
	}
	ItemEyeContact CreateItem_ColorEye_Green()								//	カラーコンタクト：グリーン
	{
		var itemNameJap = "カラーコンタクト(グリーン)";
		var itemNameEng = "Color Contacts Green";
		int price = 5000;
		var itemID = EquipItemManager.ItemID_EyeContact.Eye_Green;
		var mesh = new Dictionary<string, Material>()
		{
			{"EyeBallL", eyeGreen },
			{ "EyeBallR", eyeGreen },
		};
		// Green and Red pass GekiRare as an optional trailing constructor argument. Purple passes
		// ChoGekiRare and Blue passes Rare, while Brown and Gold pass none.
		var item = new ItemEyeContact(itemNameJap, itemNameEng, price, itemID, mesh, false, false, Common.StatusManager.Rarerity.GekiRare)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 4 ,
			Icon = m_icon.eye_green ,
		};

		return item;
	}
	ItemEyeContact CreateItem_ColorEye_Purple()								//	カラーコンタクト：パープル
	{
		var itemNameJap = "カラーコンタクト(パープル)";
		var itemNameEng = "Color Contacts Purple";
		int price = 5000;
		var itemID = EquipItemManager.ItemID_EyeContact.Eye_Purple;
		var mesh = new Dictionary<string, Material>()
		{
			{"EyeBallL", eyePurple },
			{ "EyeBallR", eyePurple },
		};
		var item = new ItemEyeContact(itemNameJap, itemNameEng, price, itemID, mesh, false, false, Common.StatusManager.Rarerity.ChoGekiRare)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 4 ,
			Icon = m_icon.eye_purple ,
		};

		return item;
	}
	ItemEyeContact CreateItem_ColorEye_Red()								//	カラーコンタクト：レッド
	{
		var itemNameJap = "カラーコンタクト(レッド)";
		var itemNameEng = "Color Contacts Red";
		int price = 5000;
		var itemID = EquipItemManager.ItemID_EyeContact.Eye_Red;
		var mesh = new Dictionary<string, Material>()
		{
			{"EyeBallL", eyeRed },
			{ "EyeBallR", eyeRed },
		};
		var item = new ItemEyeContact(itemNameJap, itemNameEng, price, itemID, mesh, false, false, Common.StatusManager.Rarerity.GekiRare)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 4 ,										//	アイテムを解放するまでに必要なプレイヤーレベル
			Icon = m_icon.eye_red ,
		};

		return item;
	}
	/// <summary>
	/// Gold has the highest contact unlock level, 5, and no rarity argument.
	/// </summary>
	ItemEyeContact CreateItem_ColorEye_Gold()								//	カラーコンタクト：ゴールド
	{
		var itemNameJap = "カラーコンタクト(ゴールド)";
		var itemNameEng = "Color Contacts Gold";
		int price = 5000;
		var itemID = EquipItemManager.ItemID_EyeContact.Eye_Gold;
		var mesh = new Dictionary<string, Material>()
		{
			{"EyeBallL", eyeGold },
			{ "EyeBallR", eyeGold },
		};
		var item = new ItemEyeContact(itemNameJap, itemNameEng, price, itemID, mesh, false, false)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			Icon = m_icon.eye_gold ,
		};

		return item;
	}
	/// <summary>
	/// Blue is the only contact with unlock level 1, and it passes Rare.
	/// </summary>
	ItemEyeContact CreateItem_ColorEye_Blue()								//	カラーコンタクト：ブルー
	{
		var itemNameJap = "カラーコンタクト(ブルー)";
		var itemNameEng = "Color Contacts Blue";
		int price = 5000;
		var itemID = EquipItemManager.ItemID_EyeContact.Eye_Blue;
		var mesh = new Dictionary<string, Material>()
		{
			{"EyeBallL", eyeBlue },
			{ "EyeBallR", eyeBlue },
		};
		var item = new ItemEyeContact(itemNameJap, itemNameEng, price, itemID, mesh, false, false, Common.StatusManager.Rarerity.Rare)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 1 ,
			Icon = m_icon.eye_blue ,
		};

		return item;
	}
	#endregion

	#region	メガネ
	/// <summary>
	/// Eyewear entries pass false then true as the two flags after the map, where the contact
	/// entries pass false twice.
	/// </summary>
	ItemEyeWare CreateItem_Glasses_Black()									//	メガネ：ブラック
	{
		var itemNameJap = "セルフレームメガネ(ブラック)";
		var itemNameEng = "Glasses Black";
		int price = 20000;
		var itemID = EquipItemManager.ItemID_Eyeware.Glasses_Black;
		// Each eyewear map has one key. The key picks the frame part (Glasses, GlassesBigFrame or
		// SunGlassesA) and the Material picks the colour. glassesBlack is shared by three entries
		// and glassesRed by two.
		var mesh = new Dictionary<string, Material>()
		{
			{"Glasses", glassesBlack },
		};
		// Fashion type and value are set in the initializer rather than passed to the constructor
		// as the hair entries do. Because the initializer runs after the constructor, these values
		// win: here All and 3.
		var item = new ItemEyeWare(itemNameJap, itemNameEng, price, itemID, mesh, false, true)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 2 ,
			FashionType = EquipItemManager.FashionType.All ,
			FashionTypeValue = 3 ,
			Icon = m_icon.glasses_black ,
		};

		return item;
	}
	/// <summary>
	/// Same Glasses part as the black frames, with glassesRed. The price rises to 30000, the unlock
	/// level to 3, and the fashion type to Girly with value 4.
	/// </summary>
	ItemEyeWare CreateItem_Glasses_Red()									//	メガネ：レッド
	{
		var itemNameJap = "セルフレームメガネ(レッド)";
		var itemNameEng = "Glasses Red";
		int price = 30000;
		var itemID = EquipItemManager.ItemID_Eyeware.Glasses_Red;
		var mesh = new Dictionary<string, Material>()
		{
			{"Glasses", glassesRed },
		};
		var item = new ItemEyeWare(itemNameJap, itemNameEng, price, itemID, mesh, false, true)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			FashionType = EquipItemManager.FashionType.Girly ,
			FashionTypeValue = 4 ,
			Icon = m_icon.glasses_red ,
		};

		return item;
	}
	/// <summary>
	/// Uses the same glassesBlack Material as the plain black frames under the GlassesBigFrame
	/// part. It costs 30000 against their 20000 and carries Sexy with value 4.
	/// </summary>
	ItemEyeWare CreateItem_BigFrameGlasses_Black()							//	ビッグフレームメガネ(ブラック)
	{
		var itemNameJap = "ビッグフレームメガネ(ブラック)";
		var itemNameEng = "BigFrame Glasses Black";
		int price = 30000;
		var itemID = EquipItemManager.ItemID_Eyeware.BigFrameGlasses_Black;
		var mesh = new Dictionary<string, Material>()
		{
			{"GlassesBigFrame", glassesBlack },
		};
		var item = new ItemEyeWare(itemNameJap, itemNameEng, price, itemID, mesh, false, true)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 2 ,
			FashionType = EquipItemManager.FashionType.Sexy ,
			FashionTypeValue = 4 ,
			Icon = m_icon.bigFrameGlasses_black ,
		};

		return item;
	}
	/// <summary>
	/// Red big frames match the red plain frames in level, fashion type and value. Only the part
	/// name and icon differ.
	/// </summary>
	ItemEyeWare CreateItem_BigFrameGlasses_Red()							//	ビッグフレームメガネ(レッド)
	{
		var itemNameJap = "ビッグフレームメガネ(レッド)";
		var itemNameEng = "BigFrame Glasses Red";
		int price = 30000;
		var itemID = EquipItemManager.ItemID_Eyeware.BigFrameGlasses_Red;
		var mesh = new Dictionary<string, Material>()
		{
			{"GlassesBigFrame", glassesRed },
		};
		var item = new ItemEyeWare(itemNameJap, itemNameEng, price, itemID, mesh, false, true)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 3 ,
			FashionType = EquipItemManager.FashionType.Girly ,
			FashionTypeValue = 4 ,
			Icon = m_icon.bigFrameGlasses_red ,
		};

		return item;
	}
	/// <summary>
	/// The sunglasses are the most expensive entries in this file at 40000. Both colours share
	/// Cool, value 6 and unlock level 5.
	/// </summary>
	ItemEyeWare CreateItem_SunGlasses_White()							//	サングラスメガネ(ホワイト)
	{
		var itemNameJap = "サングラス（ホワイト）";
		var itemNameEng = "SunGlasses White";
		int price = 40000;
		var itemID = EquipItemManager.ItemID_Eyeware.SunGlasses_White;
		var mesh = new Dictionary<string, Material>()
		{
			{"SunGlassesA", glassesWhite },
		};
		var item = new ItemEyeWare(itemNameJap, itemNameEng, price, itemID, mesh, false, true)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			FashionType = EquipItemManager.FashionType.Cool ,
			FashionTypeValue = 6 ,
			Icon = m_icon.sunGlassesSmall_white ,
		};

		return item;
	}
	/// <summary>
	/// Identical to the white sunglasses apart from the glassesBlack Material, the names, the ID
	/// and the icon.
	/// </summary>
	ItemEyeWare CreateItem_SunGlasses_Black()							//	サングラスメガネ(ブラック)
	{
		var itemNameJap = "サングラス（ブラック）";
		var itemNameEng = "SunGlasses Black";
		int price = 40000;
		var itemID = EquipItemManager.ItemID_Eyeware.SunGlasses_Black;
		var mesh = new Dictionary<string, Material>()
		{
			{"SunGlassesA", glassesBlack },
		};
		var item = new ItemEyeWare(itemNameJap, itemNameEng, price, itemID, mesh, false, true)
		{
			IsUnlock = false ,
			ItemUnlockLevel = 5 ,
			FashionType = EquipItemManager.FashionType.Cool ,
			FashionTypeValue = 6 ,
			Icon = m_icon.sunGlassesSmall_black ,
		};

		return item;
	}
	#endregion

	#endregion
	#endregion
}
