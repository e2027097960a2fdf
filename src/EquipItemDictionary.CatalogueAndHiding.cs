/*
 * Builds the avatar's equipment catalogue and hides whole categories of it.
 * CreateItemCollectionClasses fills one array field per slot (front and back hair, one-pieces,
 * uppers, bottoms, shoes, face parts, accessories, bags and so on) by calling per-item factory
 * methods. The HideAll… methods then walk those same fields and call Hide on each entry. Each hide
 * method returns early while its field is still null, so hiding before the catalogue is built does
 * nothing instead of throwing. The static Is…Object predicates sort object names by exact string
 * match, and the hat and T-shirt factories at the end show how a single item is put together.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class EquipItemDictionary : MonoBehaviour {
	// ----------------------------------------------
	// 装備アイテム格納クラス生成(アイテム追加時は要編集)
	// ※addメソッドをCreateItemCollectionClasses()追加
	// ----------------------------------------------
	void CreateItemCollectionClasses() {
		// Each assignment replaces the field with a fresh array, so running this method again
		// drops the earlier item objects and any state set on them since. Array order is the
		// listing order below, and it is also the order in which the hide loops visit the items.
		itemHairs = new ItemHair[]{
			// 頭（前髪）
			CreateItem_HairStyleA_OutsideCurlyHair(),
			CreateItem_HairStyleA_InsideCurlyHair(),
			CreateItem_HairStyleA_Short(),
			CreateItem_HairStyleA_Middle(),
			CreateItem_HairStyleA_Long(),
			CreateItem_HairStyleA_LongWide(),
		};

		// The shared-factory rows pass an icon, a small number, an object name, Japanese and
		// English names, an ItemID_Onepiece value, a large number such as 250000, a material and a
		// rarity. All of them are ChoGekiRare. Colour pairs such as the two TrainingWear rows
		// share the object name and differ only in icon, names, id and material.
		itemOnepieces = new ItemOnepiece[]{ 
			// 体
			CreateItem_BunnyGirl_Black(),
			CreateItem_BunnyGirl_Red(),
			CreateItem_AllBodyOnepiece_BASE(m_icon.clothTrainingWear_navy,15,"TrainingWear","トレーニングウェア(ネイビー)","TrainingWear Navy" ,EquipItemManager.ItemID_Onepiece.TrainingWear_Navy, 250000, trainingWearNavy,Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_AllBodyOnepiece_BASE(m_icon.clothTrainingWear_red,15,"TrainingWear","トレーニングウェア(レッド)" ,"TrainingWear Red"  ,EquipItemManager.ItemID_Onepiece.TrainingWear_Red,  250000, trainingWearRed, Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_AllBodyOnepiece_BASE(m_icon.clothSwimSuits_navy,15,"SchoolSwimSuits","競泳水着(ネイビー)","SwuimWear Navy" ,EquipItemManager.ItemID_Onepiece.SchoolSwimSuits_Navy, 250000, schoolSwimWearNavy, Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_AllBodyOnepiece_BASE(m_icon.clothSwimSuits_white,15,"SchoolSwimSuits","競泳水着(ホワイト)" ,"SwuimWear White"  ,EquipItemManager.ItemID_Onepiece.SchoolSwimSuits_White,  250000, schoolSwimWearWhite, Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_flower,13,"SwimSuits","ビキニ水着(花柄デザインA)","Bikini Flower Design A" ,EquipItemManager.ItemID_Onepiece.Bikini_FlowerWhite, 120000, bikiniFlowerWhite, Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_flowerMarimeco,14,"SwimSuits","ビキニ水着(花柄デザインB)","Bikini Flower Design B" ,EquipItemManager.ItemID_Onepiece.Bikini_FlowerMarimeco, 200000, bikiniFlowerMarimeco, Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_AllBodyOnepiece_BASE(m_icon.bikini_multiColorBorder,14,"SwimSuits","ビキニ水着(マルチボーダー)","Bikini Design D" ,EquipItemManager.ItemID_Onepiece.Bikini_MultiColorBorder, 220000, bikiniMultiColorBorder, Common.StatusManager.Rarerity.ChoGekiRare),
		};

		// T-shirt rows go through CreateItem_TShirt_BASE, so they all share the object name
		// "T-Shirt", pass null as the body material and pass the colour material as cloth. Rows
		// with no rarity argument, such as the border and pink shirts, fall back to Normal. The
		// last two rows call CreateItem_UpperAll_BASE directly with their own object name.
		// OffShoulder_Border therefore fills the same slots a T-shirt would: level 11, object
		// "OffShoulderKnit", price 80000, null body, its cloth material, and ChoGekiRare.
		itemUppers = new ItemUpper[]{
			// Ｔシャツ(タグ名変更禁止)
			CreateItem_TShirt_BASE(m_icon.tShirt_border , 1,"ボーダーＴシャツ"         ,"Border T-Shirt"      ,EquipItemManager.ItemID_Upper.TShirt_Border    , 6000, null, TShirt_Border),
			CreateItem_TShirt_BASE(m_icon.tShirt_multiBorder , 1,"マルチボーダーＴシャツ" ,"MultiColorStripe T-Shirt" ,EquipItemManager.ItemID_Upper.TShirt_MultiBorder , 9000,null, TShirt_MultiBorder,Common.StatusManager.Rarerity.Rare),
			CreateItem_TShirt_BASE(m_icon.tShirt_black , 1,"ブラックＴシャツ"         ,"Black T-Shirt"       ,EquipItemManager.ItemID_Upper.TShirt_Black     , 7000, null, TShirt_Black,Common.StatusManager.Rarerity.Rare),
			CreateItem_TShirt_BASE(m_icon.tShirt_pink  , 1,"ピンクＴシャツ"           ,"Pink T-Shirt"        ,EquipItemManager.ItemID_Upper.TShirt_Pink      , 7000, null, TShirt_Pink),
			CreateItem_TShirt_BASE(m_icon.tShirt_green , 2 ,"グリーンＴシャツ"         ,"Green T-Shirt"       ,EquipItemManager.ItemID_Upper.TShirt_Green     , 7000, null, TShirt_Green),
			CreateItem_TShirt_BASE(m_icon.tShirt_designWhite , 2 ,"デザインＴシャツA"  ,"Design T-Shirt A"     ,EquipItemManager.ItemID_Upper.TShirt_Design1   , 7000, null, TShirt_DesignWhite),
			CreateItem_TShirt_BASE(m_icon.tShirt_designBlueBubble , 2 ,"デザインＴシャツB"  ,"Design T-Shirt B"     ,EquipItemManager.ItemID_Upper.TShirt_Design2   , 7000, null, TShirt_DesignBlueBubble),
			
			// Yシャツ（ワイシャツ）
			CreateItem_YShirt_BASE(m_icon.yShirt_check , 7,"フォーマルシャツ チェック柄"    ,"Formal Shirt Plaid" ,EquipItemManager.ItemID_Upper.YShirt_Plaid    , 20000, null,yshirtPlaid),
			CreateItem_YShirt_BASE(m_icon.yShirt_navyDot , 7,"フォーマルシャツ ドット柄"    ,"Formal Shirt Dot"	,EquipItemManager.ItemID_Upper.YShirt_Dot    , 20000, null,yshirtDot),
			CreateItem_YShirt_BASE(m_icon.yShirt_border , 7,"フォーマルシャツ ボーダー"    ,"Formal Shirt Border" ,EquipItemManager.ItemID_Upper.YShirt_Border    , 30000, null,yshirtBorder),
			
			// デニムジャケット
			CreateItem_DenimJacket_LightBlue_inMulti(),
			CreateItem_DenimJacket_LightBlue_inPink(),
			CreateItem_DenimJacket_LightBlue_inBlack(),
			CreateItem_DenimJacket_Black_inMulti(),
			CreateItem_DenimJacket_Black_inPink(),
			CreateItem_DenimJacket_Black_inWhite(),
			
			// 体(隙間に気をつけてください)
			CreateItem_UpperAll_BASE(m_icon.offShoulder_border , 11,"OffShoulderKnit","オフショルダー(ボーダー)"    ,"OffShoulder Border"    ,EquipItemManager.ItemID_Upper.OffShoulderKnit_Border    , 80000, null,OffShoulder_Border , Common.StatusManager.Rarerity.ChoGekiRare),
			CreateItem_UpperAll_BASE(m_icon.camisole_blackDot , 11,"Camisole","キャミソール(ブラックドット)"    ,"Camisole Black"      ,EquipItemManager.ItemID_Upper.Camisole    		, 100000, null,Camisole_BlackDot , Common.StatusManager.Rarerity.ChoGekiRare),
		};


		// The micro short denim rows reuse the short denim materials (shortDenimBlue and the
		// others) and differ from the short rows only in object name "MicroShortDenim", icon,
		// names, id and rarity, so changing one of those materials shows on both cuts. The black
		// tight-skirt row maps to ItemID_Bottom.SuitsSkirt, not to a TightSkirtDesign id.
		itemBottoms = new ItemBottom[]{
			// ショートパンツ
			CreateItem_BottomAll_BASE(m_icon.shortDenim_blue , 7,"ShortDenim","ショートデニム(ブルー)" ,"Short Denim Blue"      		,EquipItemManager.ItemID_Bottom.ShortDenim_Blue			, 35000, null, shortDenimBlue),
			CreateItem_BottomAll_BASE(m_icon.shortDenim_gray , 7,"ShortDenim","ショートデニム(グレー)" ,"Short Denim Gray"      		,EquipItemManager.ItemID_Bottom.ShortDenim_Gray			, 35000, null, shortDenimGray , Common.StatusManager.Rarerity.Rare),
			CreateItem_BottomAll_BASE(m_icon.shortDenim_red , 7,"ShortDenim","ショートデニム(レッド)" ,"Short Denim Red"      		,EquipItemManager.ItemID_Bottom.ShortDenim_Red			, 35000, null, shortDenimRed , Common.StatusManager.Rarerity.GekiRare),	
			CreateItem_BottomAll_BASE(m_icon.shortDenim_black , 7,"ShortDenim","ショートデニム(ブラック)" ,"Short Denim Black"     	,EquipItemManager.ItemID_Bottom.ShortDenim_Black		, 35000, null, shortDenimBlack , Common.StatusManager.Rarerity.Rare),

			// マイクロショートパンツ
			CreateItem_BottomAll_BASE(m_icon.microShortDenim_blue , 7,"MicroShortDenim","マイクロショートデニム(ブルー)" ,"MicroShort Denim Blue"      ,EquipItemManager.ItemID_Bottom.MicroShortDenim_Blue	, 35000, null, shortDenimBlue , Common.StatusManager.Rarerity.GekiRare),
			CreateItem_BottomAll_BASE(m_icon.microShortDenim_gray , 7,"MicroShortDenim","マイクロショートデニム(グレー)" ,"MicroShort Denim Gray"      ,EquipItemManager.ItemID_Bottom.MicroShortDenim_Gray	, 35000, null, shortDenimGray , Common.StatusManager.Rarerity.GekiRare),
			CreateItem_BottomAll_BASE(m_icon.microShortDenim_red , 7,"MicroShortDenim","マイクロショートデニム(レッド)" ,"MicroShort Denim Red"      ,EquipItemManager.ItemID_Bottom.MicroShortDenim_Red		, 35000, null, shortDenimRed , Common.StatusManager.Rarerity.ChoGekiRare),	
			CreateItem_BottomAll_BASE(m_icon.microShortDenim_black , 7,"MicroShortDenim","マイクロショートデニム(ブラック)" ,"MicroShort Denim Black"      ,EquipItemManager.ItemID_Bottom.MicroShortDenim_Black	, 35000, null, shortDenimBlack , Common.StatusManager.Rarerity.ChoGekiRare),

			// ロングパンツ
			CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenim_blue ,  1,"スキニーパンツ(ブルー)" ,"SkinnyPants Blue"      ,EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_Blue	, 50000, null,skinnyBlue),
			CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenim_white ,  1,"スキニーパンツ(ホワイト)" ,"SkinnyPants White"      ,EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_White	, 50000, null,skinnyWhite),
			CreateItem_SkinnyDenimLowCut_BASE(m_icon.skinnyDenim_black ,  1,"スキニーパンツ(ブラック)" ,"SkinnyPants Black"      ,EquipItemManager.ItemID_Bottom.SkinnyDenimAnkleCut_Black	, 50000, null,skinnyBlack),
			
			// タイトスカート
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design1 , 7,"タイトスカート(デザインA)" ,"Tight Skirt A Design"      ,EquipItemManager.ItemID_Bottom.TightSkirtDesign1	, 50000, null ,TightSkirtDesign1, Common.StatusManager.Rarerity.Rare),
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design2 , 7,"タイトスカート(デザインB)" ,"Tight Skirt B Design"      ,EquipItemManager.ItemID_Bottom.TightSkirtDesign2	, 50000, null ,TightSkirtDesign2, Common.StatusManager.Rarerity.Rare),
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design3 , 7,"タイトスカート(デザインC)" ,"Tight Skirt C Design"      ,EquipItemManager.ItemID_Bottom.TightSkirtDesign3	, 50000, null ,TightSkirtDesign3, Common.StatusManager.Rarerity.Rare),
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design4 , 11,"タイトスカート(デザインD)" ,"Tight Skirt D Design"      ,EquipItemManager.ItemID_Bottom.TightSkirtDesign4	, 50000, null ,TightSkirtDesign4, Common.StatusManager.Rarerity.GekiRare),
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design5 , 11,"タイトスカート(デザインE)" ,"Tight Skirt E Design"      ,EquipItemManager.ItemID_Bottom.TightSkirtDesign5	, 50000, null ,TightSkirtDesign5, Common.StatusManager.Rarerity.GekiRare),
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_design6 , 11,"タイトスカート(デザインF)" ,"Tight Skirt F Design"      ,EquipItemManager.ItemID_Bottom.TightSkirtDesign6	, 50000, null ,TightSkirtDesign6, Common.StatusManager.Rarerity.GekiRare),
			CreateItem_TightSkirt_BASE(m_icon.tightSkirt_black , 3,"タイトスカート(ブラック)" ,"Tight Skirt Black"      ,EquipItemManager.ItemID_Bottom.SuitsSkirt			, 30000, null ,suitsSkirtBlack),
			
			// プリーツスカート
			CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_burburry , 15,"プリーツスカート(チェック柄)" ,"Pleated Skirt PlainDesign"      ,EquipItemManager.ItemID_Bottom.PleatedSkirt_burburry		, 50000, null ,pleatedSkirt_Burburry, Common.StatusManager.Rarerity.GekiRare),
			CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_blackDesign , 15,"プリーツスカート(ブラック)" ,"Pleated Skirt BlackDesign"      ,EquipItemManager.ItemID_Bottom.pleatedSkirt_BlackDesign		, 50000, null ,pleatedSkirt_BlackDesign, Common.StatusManager.Rarerity.GekiRare),
			CreateItem_PleatedSkirt_BASE(m_icon.pleatedSkirt_whiteDesign , 15,"プリーツスカート(ホワイト)" ,"Pleated Skirt WhiteDesign"      ,EquipItemManager.ItemID_Bottom.pleatedSkirt_WhiteDesign		, 50000, null ,pleatedSkirt_WhiteDesign, Common.StatusManager.Rarerity.GekiRare),
		};

		// Shoes are grouped by object name: Heel, RunningShoes, Mule, Boots, GladiatorSandal,
		// ShortBoot and MiddleBoot. The short and middle boots share the DetailBoots material and
		// are told apart by object name, icon, names, id, level and price. Rows without a rarity
		// argument, such as the black heel, take whatever default CreateItem_Shoes_BASE declares.
		itemShoess = new ItemShoes[]{
			// 靴
			CreateItem_Shoes_BASE(m_icon.heel_black , 1,"Heel" ,"ヒール(ブラック)" ,"Heel Black"	,EquipItemManager.ItemID_Shoes.Heel_Black  , 5000, heelBlack),
			CreateItem_Shoes_BASE(m_icon.heel_red , 1,"Heel" ,"ヒール(レッド)" ,"Heel Red"	,EquipItemManager.ItemID_Shoes.Heel_Red    , 20000, heelRed),
			CreateItem_Shoes_BASE(m_icon.heel_white , 1,"Heel" ,"ヒール(ホワイト)" ,"Heel White"	,EquipItemManager.ItemID_Shoes.Heel_White  , 20000, heelWhite, Common.StatusManager.Rarerity.Rare),
			
			CreateItem_Shoes_BASE(m_icon.runnningShoes_white , 3,"RunningShoes" ,"スニーカー(ホワイト)" ,"Runnning Shoes White"	,EquipItemManager.ItemID_Shoes.RunningShoes_White, 15000, RunningShoesWhite),
			CreateItem_Shoes_BASE(m_icon.runnningShoes_black , 3,"RunningShoes" ,"スニーカー(ブラック)" ,"Runnning Shoes Black"	,EquipItemManager.ItemID_Shoes.RunningShoes_Black, 15000, RunningShoesBlack),
			CreateItem_Shoes_BASE(m_icon.runnningShoes_red , 3,"RunningShoes" ,"スニーカー(レッド)" ,"Runnning Shoes Red"		,EquipItemManager.ItemID_Shoes.RunningShoes_Red  , 15000, RunningShoesRed, Common.StatusManager.Rarerity.Rare),
			CreateItem_Shoes_BASE(m_icon.runnningShoes_blue , 3,"RunningShoes" ,"スニーカー(ブルー)" ,"Runnning Shoes Blue"	,EquipItemManager.ItemID_Shoes.RunningShoes_Blue , 15000, RunningShoesBlue, Common.StatusManager.Rarerity.Rare),
			
			CreateItem_Shoes_BASE(m_icon.mule_white , 7,"Mule" ,"ミュール(ホワイト)" ,"Mule White"	,EquipItemManager.ItemID_Shoes.Mule_White    , 40000, Mule_White , Common.StatusManager.Rarerity.Rare),
			CreateItem_Shoes_BASE(m_icon.mule_blue , 11,"Mule" ,"ミュール(ブルー)" ,"Mule Blue"	,EquipItemManager.ItemID_Shoes.Mule_Blue   , 40000, Mule_Blue , Common.StatusManager.Rarerity.GekiRare),

			CreateItem_Shoes_BASE(m_icon.leatherBoots_black , 7,"Boots" ,"レザーブーツ(ブラック)" ,"LeatherBoots Black"		,EquipItemManager.ItemID_Shoes.Boots_Black  , 40000, LeatherBoots_Black , Common.StatusManager.Rarerity.Rare),
			CreateItem_Shoes_BASE(m_icon.leatherBoots_white , 11,"Boots" ,"レザーブーツ(ホワイト)" ,"LeatherBoots White"		,EquipItemManager.ItemID_Shoes.Boots_White    , 40000, LeatherBoots_White , Common.StatusManager.Rarerity.Rare),

			CreateItem_Shoes_BASE(m_icon.gladiatorSandal_brown , 7,"GladiatorSandal" ,"グラディエーターサンダル(ブラウン)" ,"GladiatorSandal Brown"	,EquipItemManager.ItemID_Shoes.GladiatorSandal_Brown    , 50000, GladiatorSandal_Brown , Common.StatusManager.Rarerity.GekiRare),
			CreateItem_Shoes_BASE(m_icon.gladiatorSandal_black , 11,"GladiatorSandal" ,"グラディエーターサンダル(ブラック)" ,"GladiatorSandal Black"	,EquipItemManager.ItemID_Shoes.GladiatorSandal_Black    , 50000, GladiatorSandal_Black , Common.StatusManager.Rarerity.GekiRare),

			CreateItem_Shoes_BASE(m_icon.shortBoots , 6,"ShortBoot" ,"ショートブーツ" ,"Short Boots"	,EquipItemManager.ItemID_Shoes.ShortBoots    , 30000, DetailBoots, Common.StatusManager.Rarerity.Rare),
			CreateItem_Shoes_BASE(m_icon.middleBoots , 11,"MiddleBoot" ,"ミドルブーツ" ,"Middle Boots"	,EquipItemManager.ItemID_Shoes.MiddleBoots    , 45000, DetailBoots, Common.StatusManager.Rarerity.Rare),
			
        };

		// This slot and the ones below use parameterless factories, so their names, prices and
		// materials are set inside those methods, not in this table.
		itemEyebrows = new ItemEyebrow[]{
			CreateItem_EyeBlowTypeA(),
			CreateItem_EyeBlowTypeB(),
			CreateItem_EyeBlowTypeC(),
			CreateItem_EyeBlowTypeD(),
		};

		// Eye colours form their own array, so HideAllEyeContacts turns all of them off and leaves
		// eyebrows and eyewear untouched.
		itemEyeContacts = new ItemEyeContact[]{
			CreateItem_ColorEye_Brown(),
			CreateItem_ColorEye_Blue(),
			CreateItem_ColorEye_Gold(),
			CreateItem_ColorEye_Green(),
			CreateItem_ColorEye_Purple(),
			CreateItem_ColorEye_Red(),
		};
		
		itemEyeWares = new ItemEyeWare[]{
			CreateItem_Glasses_Black(),
			CreateItem_Glasses_Red(),
			CreateItem_BigFrameGlasses_Black(),
			CreateItem_BigFrameGlasses_Red(),
			CreateItem_SunGlasses_White(),
			CreateItem_SunGlasses_Black(),
			CreateItem_BigFrameSunGlasses_White(),
			CreateItem_BigFrameSunGlasses_Black(),
		};
		
		// RawLeg sits in the same array as the socks, so HideAllSkinBottoms hides it along with
		// them.
		itemSkinBottoms = new ItemSkinBottom[]{
			CreateItem_KneeHighSox_Black(),
			CreateItem_KneeHighSox_Red(),
			CreateItem_KneeHighSox_Purple(),
			CreateItem_KneeHighSox_Argyle(),
			CreateItem_KneeHighSox_Plain(),
			CreateItem_RawLeg(),
		};

		itemAccessories = new ItemAccessory[]{
			CreateItemAccessory_MaskJason(),
			CreateItemAccessory_MaskJason_Pink(),
			CreateItemAccessory_MaskJason_Fire(),
			CreateItemAccessory_MaskHannya(),
			CreateItemAccessory_BunnyEar_Black(),
			CreateItemAccessory_CardboardFace(),
			CreateItemAccessory_CardboardFull(),
			CreateItemAccessory_Goggles_Black(),
		};

		// Only one hat is listed, so HideAllHats touches a single item.
		itemHats = new ItemHat[]{
			CreateItem_NurseCap(),
		};

		// The array is left empty, so HideAllHairStyles passes its null check and then loops zero
		// times.
		itemHairStyles = new ItemHairStyle[]{
		};

		// Back hair is kept apart from the front pieces in itemHairs, so HideAllHairs and
		// HideAllHairBacks each leave the other set as it is.
		itemHairBacks = new ItemHairBack[]{
			CreateItem_HairBack_TwinTail(),
			CreateItem_HairBack_Middle_A(),
			CreateItem_HairBack_Middle_B(),
			CreateItem_HairBack_Short(),
			CreateItem_HairBack_LongStraight(),
			CreateItem_HairBack_Up(),
			CreateItem_HairBack_LongWide(),
		};

		itemFaces = new ItemFace[]{
			CreateItem_FaceMakeTypeA(),
			CreateItem_FaceMakeTypeB(),
			CreateItem_FaceMakeTypeC(),
			CreateItem_FaceMakeTypeD(),
		};

		// The None shadow is an ordinary entry, so HideAllFaceEyeShadows hides it together with
		// the coloured ones.
		itemFaceEyeShadows = new ItemFaceEyeShadow[]{
			CreateItem_Face_EyeShadow_None(),
			CreateItem_Face_EyeShadow_Black(),
			CreateItem_Face_EyeShadow_Purple(),
			CreateItem_Face_EyeShadow_SkyBlue(),
		};

		itemFaceLips = new ItemFaceLip[]{
			CreateItem_Face_Lip_LightPink(),
			CreateItem_Face_Lip_Red(),
			CreateItem_Face_Lip_Pink(),
			CreateItem_Face_Lip_RedBig(),
		};

		itemHandBags = new ItemHandBag[]{
			CreateItem_HandBag_TypeA_Orange(),
			CreateItem_HandBag_TypeA_WhiteBlack(),
			CreateItem_HandBag_TypeA_GreenPink(),
			CreateItem_HandBag_TypeA_PinkBlack(),
			CreateItem_HandBag_TypeB_PurpleCoverPink(),
			CreateItem_HandBag_TypeB_BlueCoverGreen(),
		};
	}

	// ----------------------------------------------
	// 隠す(Hide)メソッド群(削除禁止)
	// ----------------------------------------------

	void HideAllHats() {
		// A null field means CreateItemCollectionClasses has not run yet, and returning here keeps
		// early calls harmless.
		if (null == itemHats) return;

		// foreach over an array visits the elements in index order, which is the catalogue listing
		// order.
		foreach(ItemHat targetItem in itemHats)
			targetItem.Hide();
	}

	/// <summary>
	/// アイテム配列にあるアイテム全部を非表示にする関数
	/// </summary>
	public void HideAllTargetItems(IItem[] items) {
		// This works on any IItem array, whether a whole category or a subset built by the caller.
		// Null is ignored, and an empty array hides nothing.
		if (null == items) return;

		foreach(IItem targetItem in items)
			targetItem.Hide();
	}

	void HideAllUppers() {
		if (null == itemUppers) return;

		foreach(ItemUpper targetItem in itemUppers)
			targetItem.Hide();
	}

	void HideAllBottoms() {
		if (null == itemBottoms) return;
		
		foreach(ItemBottom targetItem in itemBottoms)
			targetItem.Hide();
	}
	
	/// <summary>
	/// This hides each one-piece entirely; compare HideAllOnepieceOnlyCloth below.
	/// </summary>
	void HideAllOnepiece() {
		if (null == itemOnepieces) return;
		
		foreach(ItemOnepiece targetItem in itemOnepieces)
			targetItem.Hide();
	}	

	/// <summary>
	/// This does the same walk as HideAllOnepiece, but each item gets HideExcludeBody instead of
	/// Hide, so whatever that method spares keeps its current visibility.
	/// </summary>
	void HideAllOnepieceOnlyCloth() {
		if (null == itemOnepieces) return;
		
		foreach(ItemOnepiece targetItem in itemOnepieces)
			targetItem.HideExcludeBody();
	}

	// V2の方はUpper→The Bodyになった際にPivot分の差異で浮くのを防ぐために部位指定
	// 今後変更可能性があるのでstaticにして外部からアクセス可能にしておく
	public static bool IsUpperBodyObject(string objName) {
		// Matches are exact and case-sensitive, because string.Equals(string) compares ordinally.
		// "BodyUpperAll" returns true, while "bodyupperall" or "BodyUpper" returns false. objName
		// must not be null, since calling Equals on a null reference throws
		// NullReferenceException.
		return objName.Equals("BodyAll") || objName.Equals("BodyIn") 
			|| objName.Equals("BodyUpperIn") || objName.Equals("BodyUpperAll") || objName.Equals("BodyUpperInLong");
	}

	// V2からの見た目ものたち用
	public static bool IsBodyObject (string objName) {
		// This adds the two lower-body names to the upper set, accepting seven names in all:
		// BodyAll, BodyIn, BodyUpperIn, BodyUpperAll, BodyUpperInLong, BodyBottomIn and
		// BodyBottomAll. For example, "BodyBottomIn" is true here but false for IsUpperBodyObject.
		return objName.Equals("BodyIn") || IsUpperBodyObject(objName)
			|| objName.Equals("BodyBottomIn") || objName.Equals("BodyBottomAll");
	}
	
	// V2からの見た目ものたち用
	public static bool IsAllOfBodyObject (string objName) {
		// This checks the same seven names as IsBodyObject, so the two give equal results for
		// every input. A name added to IsUpperBodyObject reaches both.
		return objName.Equals("BodyAll") || objName.Equals("BodyIn")
			|| IsUpperBodyObject(objName)
			|| objName.Equals("BodyBottomIn") || objName.Equals("BodyBottomAll");
	}
	
	/// <summary>
	/// Only the exact name "FaceMorph_Main" counts, so any other face-related object name returns
	/// false.
	/// </summary>
	public static bool IsFaceObject (string objName) {
		return objName.Equals("FaceMorph_Main");
	}

	void HideAllShoess() {
		if (null == itemShoess) return;
		
		foreach(ItemShoes targetItem in itemShoess)
			targetItem.Hide();
	}
	

	void HideAllFaces() {
		if (null == itemFaces) return;
		
		foreach(ItemFace targetItem in itemFaces)
			targetItem.Hide();
	}

	void HideAllFaceEyeShadows() {
		if (null == itemFaceEyeShadows) return;
		
		foreach(ItemFaceEyeShadow targetItem in itemFaceEyeShadows)
			targetItem.Hide();
	}

	void HideAllFaceLips() {
		if (null == itemFaceLips) return;
		
		foreach(ItemFaceLip targetItem in itemFaceLips)
			targetItem.Hide();
	}

	void HideAllAccessories() {
		if (null == itemAccessories) return;
		
		foreach(ItemAccessory targetItem in itemAccessories)
			targetItem.Hide();
	}

	void HideAllHairStyles() {
		if (null == itemHairStyles) return;
		
		foreach(ItemHairStyle targetItem in itemHairStyles)
			targetItem.Hide();
	}
	/// <summary>
	/// These are the front hair pieces; back hair is hidden separately by HideAllHairBacks.
	/// </summary>
	void HideAllHairs() {
		if (null == itemHairs) return;
		
		foreach(ItemHair targetItem in itemHairs)
			targetItem.Hide();
	}

	void HideAllHairBacks() {
		if (null == itemHairBacks) return;
		
		foreach(ItemHairBack targetItem in itemHairBacks)
			targetItem.Hide();
	}

	void HideAllEyeWares() {
		if (null == itemEyeWares) return;
		
		foreach(ItemEyeWare targetItem in itemEyeWares)
			targetItem.Hide();
	}

	void HideAllEyeContacts() {
		if (null == itemEyeContacts) return;
		
		foreach(ItemEyeContact targetItem in itemEyeContacts)
			targetItem.Hide();
	}

	void HideAllEyebrows() {
		if (null == itemEyebrows) return;
		
		foreach(ItemEyebrow targetItem in itemEyebrows)
			targetItem.Hide();
	}

	void HideAllHandBags() {
		if (null == itemHandBags) return;
		
		foreach(ItemHandBag targetItem in itemHandBags)
			targetItem.Hide();
	}

	void HideAllSkinBottoms() {
		if (null == itemSkinBottoms) return;
		
		foreach(ItemSkinBottom targetItem in itemSkinBottoms)
			targetItem.Hide();
	}


	// ----------------------------------------------
	// 帽子生成メソッド群
	// ----------------------------------------------

	ItemHat CreateItem_Hat_BASE(Sprite icon,int unlockLv,string objectName,string nameJpn,string nameEng,EquipItemManager.ItemID_Hat id,int price,Material texture,EquipItemManager.FashionType type=EquipItemManager.FashionType.All,int fashionTypeVal=0){
		// The hat built here drives a single object, because the dictionary gets one entry that
		// maps objectName to texture.
		ItemHat item = new ItemHat();
		item.Icon = icon;
		item.ItemNameJapanese = nameJpn;
		item.ItemNameEnglish  = nameEng;
		item.ItemPrice = price;
		// The enum member is stored as its underlying int, so ItemID holds the numeric value of
		// the ItemID_Hat member.
		item.ItemID = (int)id;
		// A new dictionary per call keeps hats from sharing one map. With a single Add, the
		// duplicate-key exception of Dictionary.Add cannot arise here.
		Dictionary<string,Material> dicMaterial = new Dictionary<string,Material>();
		dicMaterial.Add(objectName,texture);
		item.DicItem_NameAndMaterial = dicMaterial;
		// Every hat starts locked whatever unlockLv says; the level is only recorded in
		// ItemUnlockLevel.
		item.IsUnlock = false;
		item.FashionType    = type;
		item.FashionTypeValue  = fashionTypeVal;
		item.ItemUnlockLevel = unlockLv;
		return item;
	}


	// ----------------------------------------------
	// Ｔシャツ生成メソッド群
	// ----------------------------------------------

	ItemUpper CreateItem_TShirt_BASE(Sprite icon, int unlockLv, string nameJpn,string nameEng,EquipItemManager.ItemID_Upper id,int price,Material textureBody,Material textureCloth,Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType type=EquipItemManager.FashionType.All,int fashionTypeVal=0){
		// The object name is pinned to "T-Shirt" and every other argument is forwarded in place,
		// so all T-shirts address the same object. For example, the black shirt arrives as level
		// 1, price 7000, null body material, TShirt_Black as cloth, and rarity Rare.
		return CreateItem_UpperAll_BASE(icon,unlockLv,"T-Shirt",nameJpn,nameEng,id,price,textureBody,textureCloth,rarerity,type,fashionTypeVal);
	}
}
