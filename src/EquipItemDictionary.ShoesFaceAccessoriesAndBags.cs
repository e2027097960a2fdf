/*
 * Builds the catalogue entries for eyewear, shoes, eyebrows, face makeup, eye shadow, lip colour,
 * accessories and hand bags. Each builder is a method on a MonoBehaviour and returns a new item
 * object every time it is called. A builder collects display names in Japanese and English, a
 * price and an enum ID. It then fills a new Dictionary that maps mesh names to Material fields of
 * the component, and attaches an icon Sprite read from m_icon. Some builders pass most values
 * through a multi-argument constructor and then set unlock, fashion and icon values on the result.
 * Others use a parameterless constructor and assign every property one by one. No builder writes
 * any field of the component; the Material fields and m_icon are only read.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class EquipItemDictionary : MonoBehaviour 
{
		/// <summary>
		/// 眼鏡アイテム生成
		/// </summary>
		private ItemEyeWare CreateItem_BigFrameSunGlasses_White()
		{
				//------------------------
				//アイテム情報
				string japanese = "ビッグフレーム サングラス（ホワイト）";
				string english  = "BigFrame SunGlasses White";
				int price      = 50000;
				// The constructor receives the enum value itself. The builders further down that
				// use parameterless constructors instead cast their enum to int before storing it
				// in ItemID.
				EquipItemManager.ItemID_Eyeware id = EquipItemManager.ItemID_Eyeware.BigFrameSunGlasses_White;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Single entry: "SunGlassesB" names the mesh and glassesWhite is the material for
				// it. The black variant below uses the same key with glassesBlack, so the two
				// variants differ in the Material assigned to that name, not in the mesh name.
				Dic_NameAndMaterial.Add("SunGlassesB", glassesWhite);

				// The constructor is given FashionType.All and 0. The assignments below run after
				// it has returned and write Sexy and 7 onto the same object, so those later values
				// replace whatever the constructor stored for FashionType and FashionTypeValue.
				ItemEyeWare Item = new ItemEyeWare(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0);
				
				// The item starts locked, and ItemUnlockLevel 5 is the level paired with that
				// locked state. Both sunglasses builders use the same price, level, fashion type
				// and fashion value.
				Item.IsUnlock = false;
				Item.ItemUnlockLevel = 5;
				Item.FashionType = EquipItemManager.FashionType.Sexy;
				Item.FashionTypeValue = 7;
				// The icon comes from the shared m_icon holder, not from the material dictionary,
				// so changing a material leaves the icon unchanged.
				Item.Icon = m_icon.sunGlassesBig_white;
				
				return Item;
		}
		/// <summary>
		/// 眼鏡アイテム生成
		/// </summary>
		private ItemEyeWare CreateItem_BigFrameSunGlasses_Black()
		{
				//------------------------
				//アイテム情報
				string japanese = "ビッグフレーム サングラス（ブラック）";
				string english  = "BigFrame SunGlasses Black";
				int price      = 50000;
				EquipItemManager.ItemID_Eyeware id = EquipItemManager.ItemID_Eyeware.BigFrameSunGlasses_Black;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same mesh key as the white variant; only glassesBlack differs here.
				Dic_NameAndMaterial.Add("SunGlassesB", glassesBlack);

				// The arguments match the white sunglasses call exactly apart from the ID and
				// dictionary. The Sexy and 7 set below override the All and 0 passed here in the
				// same way.
				ItemEyeWare Item = new ItemEyeWare(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel = 5;
				Item.FashionType = EquipItemManager.FashionType.Sexy;
				Item.FashionTypeValue = 7;
				// Each builder takes its own icon field, so a new colour variant needs its own
				// entry on m_icon.
				Item.Icon = m_icon.sunGlassesBig_black;
				
				return Item;
		}

		/// <summary>
		/// 靴アイテム生成 【BASE】
		/// </summary>
		private ItemShoes CreateItem_Shoes_BASE(
				            Sprite icon,
						    int unlockLv,
						    string objName,
						    string nameJpn, 
						    string nameEng, 
						    EquipItemManager.ItemID_Shoes id,
						    int price,
						    Material textureCloth,
						    Common.StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal,
						    EquipItemManager.FashionType type = EquipItemManager.FashionType.All, 
						    int fashionTypeVal = 0
						    )
		{
				// Generic shoe builder. Unlike the fixed shoe builders below, every value comes
				// from the parameters. When the caller omits rarerity, type and fashionTypeVal,
				// they default to Normal, All and 0. The result is always locked and always has
				// exactly one mesh entry, keyed by objName and holding textureCloth.
				ItemShoes itemShoes = new ItemShoes();
				
				//アイテムレアリティ　【生成パラメ】
				itemShoes.Rarerity = rarerity;
				
				//アイテムアイコン[テクスチャ]情報 【生成パラメ】
				itemShoes.Icon = icon;
				
				//アイテム名
				itemShoes.ItemNameJapanese = nameJpn;
				// Both name properties are copied from the parameters unchanged; no check is made
				// for null or empty strings.
				itemShoes.ItemNameEnglish  = nameEng;
			
				//アイテムの値段
				itemShoes.ItemPrice        = price;
				
				//アイテムの一意なＩＤ
				itemShoes.ItemID = (int)id;
				
				//メッシュの名前とマテリアルを格納 【生成パラメ】
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Dictionary.Add throws ArgumentNullException if objName is null. A new dictionary
				// is made on every call, so two items built here never share one map, although
				// they can still share the same Material instance.
				Dic_NameAndMaterial.Add(objName, textureCloth);
				// The dictionary is attached only after its single entry has been added, so the
				// item never holds an empty map from this builder.
				itemShoes.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				//衣装タイプ
				itemShoes.FashionType = type;
				// fashionTypeVal is stored as given, with no range check. A call that omits both
				// it and type gets All with 0.
				itemShoes.FashionTypeValue = fashionTypeVal;

				//解除フラグ
				itemShoes.IsUnlock = false;                    
				//アンロック条件 [プレイヤーのLVがこれ以上になったら解除]
				itemShoes.ItemUnlockLevel     = unlockLv;      
				
				// The returned item is locked, whatever unlockLv is, because IsUnlock is always
				// set to false above.
				return itemShoes; 
		}
		
		/// <summary>
		/// 靴アイテム生成　ローファー(ローソックス)
		/// </summary>
		private ItemShoes CreateItem_Rofa_LowSox()
		{
				//------------------------
				//アイテム情報
				string japanese = "ローファーローソックス";
				// The English name is kept separately from the Japanese one; neither is derived
				// from the other.
				string english  = "Leather Shoes With LowSox";
				int price      = 25000;
				EquipItemManager.ItemID_Shoes id = EquipItemManager.ItemID_Shoes.Rofa;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Two entries, "Rofa" with RofaBrown and "LowSox" with RofaNavySox. The keys must
				// differ, or the second Add throws ArgumentException.
				Dic_NameAndMaterial.Add("Rofa",    RofaBrown);
				Dic_NameAndMaterial.Add("LowSox", RofaNavySox);

				// Here the constructor itself receives Girly and 7, and nothing below changes
				// them. Unlike the sunglasses, these fashion values come straight from the call.
				// The shoe builders pass two false flags where the eyewear passes false and true.
				ItemShoes Item = new ItemShoes(japanese, english, price, id, Dic_NameAndMaterial, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 7);
				
				Item.IsUnlock = false;
				// Level 3. The high-sox and white low-sox variants use 6, and the white high-sox
				// variant uses 7.
				Item.ItemUnlockLevel     = 3;
				// Each of the four loafer builders reads a different m_icon field.
				Item.Icon = m_icon.rofa_lowSox;
			
				return Item;		
		}
		/// <summary>
		/// 靴アイテム生成　ローファー(ハイソックス)
		/// </summary>
		private ItemShoes CreateItem_Rofa_HighSox()
		{
				//------------------------
				//アイテム情報
				string japanese = "ローファーハイソックス";
				string english  = "Leather Shoes With HighSox";
				// The high-sox variants are priced at 20000, below the 25000 of the low-sox
				// variants.
				int price      = 20000;
				EquipItemManager.ItemID_Shoes id = EquipItemManager.ItemID_Shoes.RofaHighSox;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same materials as CreateItem_Rofa_LowSox, RofaBrown and RofaNavySox. The second
				// key is "HighSox" instead of "LowSox", so the items differ in which second mesh
				// name is listed.
				Dic_NameAndMaterial.Add("Rofa",   RofaBrown);
				Dic_NameAndMaterial.Add("HighSox",RofaNavySox);
				
				// Same Girly and 7 arguments as the low-sox loafer. The two items differ only in
				// ID, names, price, dictionary key, unlock level and icon.
				ItemShoes Item = new ItemShoes(japanese, english, price, id, Dic_NameAndMaterial, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 7);
				                    
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 6;
				Item.Icon = m_icon.rofa_highSox;

				return Item;		
		}
		/// <summary>
		/// 靴アイテム生成　ローファー(ローソックス・ホワイト)
		/// </summary>
		private ItemShoes CreateItem_Rofa_WhiteSox()
		{
				//------------------------
				//アイテム情報
				string japanese = "ローファーローソックス(ホワイト)";
				string english  = "Leather Shoes With WhiteLowSox";
				int price      = 25000;
				EquipItemManager.ItemID_Shoes id = EquipItemManager.ItemID_Shoes.RofaWhiteSox;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same two keys as CreateItem_Rofa_LowSox, but the materials change: RofaBlack is
				// assigned to "Rofa" and RofaWhiteSox to "LowSox".
				Dic_NameAndMaterial.Add("Rofa",    RofaBlack);
				Dic_NameAndMaterial.Add("LowSox", RofaWhiteSox);
				
				// The constructor arguments match the other loafers apart from the ID and
				// dictionary.
				ItemShoes Item = new ItemShoes(japanese, english, price, id, Dic_NameAndMaterial, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 7);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 6;
				Item.Icon = m_icon.rofa_lowSoxWhite;
				
				return Item;		
		}
		/// <summary>
		/// 靴アイテム生成　ローファー(ハイソックス・ホワイト)
		/// </summary>
		private ItemShoes CreateItem_Rofa_WhiteHighSox()
		{
				//------------------------
				//アイテム情報
				string japanese = "ローファーハイソックス(ホワイト)";
				string english  = "Leather Shoes With WhiteHighSox";
				int price      = 20000;
				EquipItemManager.ItemID_Shoes id = EquipItemManager.ItemID_Shoes.RofaWhiteHighSox;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Pairs "Rofa" with RofaBlack and "HighSox" with RofaWhiteSox. This mirrors
				// CreateItem_Rofa_HighSox with the white-sox material set.
				Dic_NameAndMaterial.Add("Rofa",   RofaBlack);
				Dic_NameAndMaterial.Add("HighSox",RofaWhiteSox);
				
				ItemShoes Item = new ItemShoes(japanese, english, price, id, Dic_NameAndMaterial, false, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.Girly, 7);
				
				Item.IsUnlock = false;
				// Level 7 is the highest among the loafers; the other two white and high variants
				// use 6.
				Item.ItemUnlockLevel     = 7;
				Item.Icon = m_icon.rofa_highSoxWhite;

				return Item;		
		}
		
		/// <summary>
		/// 眉毛アイテム生成　タイプ[A]
		/// </summary>
		private ItemEyebrow CreateItem_EyeBlowTypeA()
		{
				//------------------------
				//アイテム情報
				string japanese = "眉毛タイプA";
				string english  = "EyeBlow TypeA";
				int price      = 5000;
				EquipItemManager.ItemID_Eyebrow id = EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeA;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// The value is null, so this entry records only the mesh name "EyeBlow" without
				// supplying a material. Eyebrow types B to D follow the same pattern with their
				// own mesh names.
				Dic_NameAndMaterial.Add("EyeBlow", null);
				
				// ItemEyebrow takes one flag before the rarity, one fewer than the eyewear, shoe
				// and accessory constructors.
				ItemEyebrow Item = new ItemEyebrow(japanese, english, price, id, Dic_NameAndMaterial, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0);
				
				// Type A starts unlocked at level 1. Types B, C and D start locked at levels 3, 4
				// and 5.
				Item.IsUnlock = true;
				Item.ItemUnlockLevel     = 1;
				Item.Icon = m_icon.eyeBrow_A;

				return Item;		
		}
		/// <summary>
		/// 眉毛アイテム生成　タイプ[B]
		/// </summary>
		private ItemEyebrow CreateItem_EyeBlowTypeB()
		{
				//------------------------
				//アイテム情報
				string japanese = "眉毛タイプB";
				string english  = "EyeBlow TypeB";
				int price      = 5000;
				EquipItemManager.ItemID_Eyebrow id = EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeB;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Type A uses the plain key "EyeBlow"; types B, C and D add their type suffix.
				Dic_NameAndMaterial.Add("EyeBlowTypeB", null);
				
				ItemEyebrow Item = new ItemEyebrow(japanese, english, price, id, Dic_NameAndMaterial, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.eyeBrow_B;
				
				return Item;		
		}
		/// <summary>
		/// 眉毛アイテム生成　タイプ[C]
		/// </summary>
		private ItemEyebrow CreateItem_EyeBlowTypeC()
		{
				//------------------------
				//アイテム情報
				string japanese = "眉毛タイプC";
				string english  = "EyeBlow TypeC";
				int price      = 5000;
				EquipItemManager.ItemID_Eyebrow id = EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeC;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Material again null; only the key and ID separate type C from type B.
				Dic_NameAndMaterial.Add("EyeBlowTypeC", null);
				
				ItemEyebrow Item = new ItemEyebrow(japanese, english, price, id, Dic_NameAndMaterial, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 4;
				Item.Icon = m_icon.eyeBrow_C;
				
				return Item;		
		}
		/// <summary>
		/// 眉毛アイテム生成　タイプ[D]
		/// </summary>
		private ItemEyebrow CreateItem_EyeBlowTypeD()
		{
				//------------------------
				//アイテム情報
				string japanese = "眉毛タイプD";
				string english  = "EyeBlow TypeD";
				int price      = 5000;
				EquipItemManager.ItemID_Eyebrow id = EquipItemManager.ItemID_Eyebrow.EyeBlow_TypeD;
				
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same null-material pattern, keyed "EyeBlowTypeD".
				Dic_NameAndMaterial.Add("EyeBlowTypeD", null);
				
				ItemEyebrow Item = new ItemEyebrow(japanese, english, price, id, Dic_NameAndMaterial, false, Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 5;
				Item.Icon = m_icon.eyeBrow_D;

				return Item;		
		}

		/// <summary>
		/// 顔アイテム生成　化粧タイプ[A]
		/// </summary>
		private ItemFace CreateItem_FaceMakeTypeA()
		{
				//------------------------
				//アイテム情報
				string japanese    = "メイク タイプA";
				string english     = "FaceMake TypeA";
				int price      = 5000;  
				EquipItemManager.ItemID_FaceMake id = EquipItemManager.ItemID_FaceMake.FaceMake_TypeA;

				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// All four makeup types use the key "FaceMorph_Main", as do the eye shadow and lip
				// builders below. They are told apart by material, names, ID and icon.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceMakeTypeA);
				
				// ItemFace takes no rarity argument. The call passes two false flags, All and 0.
				ItemFace Item = new ItemFace(japanese, english, price, id, Dic_NameAndMaterial, false, false, EquipItemManager.FashionType.All, 0);
				
				// Type A is the only makeup type created unlocked; B, C and D start locked.
				Item.IsUnlock = true;
				Item.ItemUnlockLevel     = 1;
				Item.Icon = m_icon.faceMake_A;
				
				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　化粧タイプ[B]
		/// </summary>
		private ItemFace CreateItem_FaceMakeTypeB()
		{
				//------------------------
				//アイテム情報
				string japanese    = "メイク タイプB";
				string english     = "FaceMake TypeB";
				int price      = 5000;  
				EquipItemManager.ItemID_FaceMake id = EquipItemManager.ItemID_FaceMake.FaceMake_TypeB;

				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceMakeTypeB);
				
				ItemFace Item = new ItemFace(japanese, english, price, id, Dic_NameAndMaterial, false, false, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				// Re-assigns FashionType.All, the same value given to the constructor.
				// FashionTypeValue becomes 5, replacing the 0 passed above.
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				// Levels rise with the type letter: B at 3, C at 4, D at 5. All four cost 5000.
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.faceMake_B;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　化粧タイプ[C]
		/// </summary>
		private ItemFace CreateItem_FaceMakeTypeC()
		{
				//------------------------
				//アイテム情報
				string japanese    = "メイク タイプC";
				string english     = "FaceMake TypeC";
				int price      = 5000;  
				EquipItemManager.ItemID_FaceMake id = EquipItemManager.ItemID_FaceMake.FaceMake_TypeC;

				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceMakeTypeC);
				
				ItemFace Item = new ItemFace(japanese, english, price, id, Dic_NameAndMaterial, false, false, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.FashionType = EquipItemManager.FashionType.All;
				// Same 5 value as types B and D; type A keeps whatever the constructor stored for
				// the 0 it received.
				Item.FashionTypeValue = 5;
				Item.ItemUnlockLevel     = 4;
				Item.Icon = m_icon.faceMake_C;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　化粧タイプ[D]
		/// </summary>
		private ItemFace CreateItem_FaceMakeTypeD()
		{
				//------------------------
				//アイテム情報
				string japanese    = "メイク タイプD";
				string english     = "FaceMake TypeD";
				int price      = 5000;  
				EquipItemManager.ItemID_FaceMake id = EquipItemManager.ItemID_FaceMake.FaceMake_TypeD;

				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceMakeTypeD);
				
				ItemFace Item = new ItemFace(japanese, english, price, id, Dic_NameAndMaterial, false, false, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				// Level 5 is the highest makeup unlock level set here.
				Item.ItemUnlockLevel     = 5;
				Item.Icon = m_icon.faceMake_D;

				return Item;		
		}
		
		/// <summary>
		/// 顔アイテム生成　アイシャドウ[無し]
		/// </summary>
		private ItemFaceEyeShadow CreateItem_Face_EyeShadow_None()
		{
				// Built with the parameterless constructor, so each property is assigned one by
				// one below. Any property not assigned here keeps what the constructor leaves in
				// it. That includes FashionType and FashionTypeValue, which this builder never
				// sets.
				ItemFaceEyeShadow Item = new ItemFaceEyeShadow();
								
				//アイテム名
				Item.ItemNameJapanese = "アイシャドウ なし";
				Item.ItemNameEnglish  = "No EyeShadow";
				//アイテムの値段
				Item.ItemPrice        = 3000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_None;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// The "none" choice still maps FaceMorph_Main to a real material,
				// faceEyeShadowNone, rather than leaving the dictionary empty or the value null.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowNone);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				// Unlocked from level 1. The three coloured shadows start locked at level 3.
				Item.IsUnlock = true;
				Item.ItemUnlockLevel     = 1;
				Item.Icon = m_icon.eyeShadow_none;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　アイシャドウ[黒]
		/// </summary>
		private ItemFaceEyeShadow CreateItem_Face_EyeShadow_Black()
		{
				// From here on, eye shadows set all of their properties directly, like the "none"
				// variant, but also assign fashion values.
				ItemFaceEyeShadow Item = new ItemFaceEyeShadow();
				
				//アイテム名
				Item.ItemNameJapanese = "アイシャドウ ブラック";
				Item.ItemNameEnglish  = "EyeShadow Black";
				//アイテムの値段
				Item.ItemPrice        = 3000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_Black;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowBlack);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				// Black, purple and sky blue shadows share the same settings: price 3000, locked,
				// level 3, and fashion All with value 5. Only names, ID, material and icon differ.
				Item.IsUnlock = false;
				
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.eyeShadow_black;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　アイシャドウ[紫]
		/// </summary>
		private ItemFaceEyeShadow CreateItem_Face_EyeShadow_Purple()
		{
				ItemFaceEyeShadow Item = new ItemFaceEyeShadow();
				//アイテム名
				Item.ItemNameJapanese = "アイシャドウ パープル";
				Item.ItemNameEnglish  = "EyeShadow Purple";
				//アイテムの値段
				Item.ItemPrice        = 3000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_Purple;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same FaceMorph_Main key as every other face item; faceEyeShadowPurple is the
				// only thing that changes the look.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowPurple);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.eyeShadow_purple;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　アイシャドウ[空色]
		/// </summary>
		private ItemFaceEyeShadow CreateItem_Face_EyeShadow_SkyBlue()
		{
				ItemFaceEyeShadow Item = new ItemFaceEyeShadow();
				
				//アイテム名
				Item.ItemNameJapanese = "アイシャドウ ブルー";
				Item.ItemNameEnglish  = "EyeShadow SkyBlue";
				//アイテムの値段
				Item.ItemPrice        = 3000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceEyeShadow.EyeShadow_SkyBlue;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Material faceEyeShadowSkyBlue is paired with the icon field eyeShadow_blue
				// below.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceEyeShadowSkyBlue);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.eyeShadow_blue;

				return Item;		
		}

		/// <summary>
		/// 顔アイテム生成　リップ[ライトピンク]
		/// </summary>
		private ItemFaceLip CreateItem_Face_Lip_LightPink()
		{
				// Light pink lip is built like the eye shadow "none" item: unlocked at level 1
				// with no fashion values assigned.
				ItemFaceLip Item = new ItemFaceLip();
				
				//アイテム名
				Item.ItemNameJapanese = "リップ（ライトピンク）";
				Item.ItemNameEnglish  = "Lip Color LightPink";
				//アイテムの値段
				Item.ItemPrice        = 5000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_LightPink;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Key FaceMorph_Main with faceLipLightPink. All four lips cost 5000, so price does
				// not separate them.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceLipLightPink);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = true;
				Item.ItemUnlockLevel     = 1;
				Item.Icon = m_icon.lip_lightPink;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　リップ[レッド]
		/// </summary>
		private ItemFaceLip CreateItem_Face_Lip_Red()
		{
				ItemFaceLip Item = new ItemFaceLip();
				
				//アイテム名
				Item.ItemNameJapanese = "リップ（レッド）";
				Item.ItemNameEnglish  = "Lip Color Red";
				//アイテムの値段
				Item.ItemPrice        = 5000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_Red;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceLipRed);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				// Red and pink lips share identical settings: locked, level 1, and fashion All
				// with value 5.
				Item.IsUnlock = false;
				
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				Item.ItemUnlockLevel     = 1;
				Item.Icon = m_icon.lip_red;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　リップ[ピンク]
		/// </summary>
		private ItemFaceLip CreateItem_Face_Lip_Pink()
		{
				ItemFaceLip Item = new ItemFaceLip();
				
				//アイテム名
				Item.ItemNameJapanese = "リップ（ピンク）";
				Item.ItemNameEnglish  = "Lip Color Pink";
				//アイテムの値段
				Item.ItemPrice        = 5000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_Pink;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Only the material faceLipPink and the names, ID and icon separate this item from
				// the red lip.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceLipPink);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				Item.ItemUnlockLevel     = 1;
				Item.Icon = m_icon.lip_pink;

				return Item;		
		}
		/// <summary>
		/// 顔アイテム生成　リップ[レッド厚め]
		/// </summary>
		private ItemFaceLip CreateItem_Face_Lip_RedBig()
		{
				ItemFaceLip Item = new ItemFaceLip();
	
				//アイテム名
				Item.ItemNameJapanese = "リップ（レッド厚め）";
				Item.ItemNameEnglish  = "Lip Color Red Big";
				//アイテムの値段
				Item.ItemPrice        = 5000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_FaceLip.Lip_RedBig;

				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Material faceLipRedBig is a separate field from faceLipRed, so the two red lips
				// can look different.
				Dic_NameAndMaterial.Add("FaceMorph_Main", faceLipRedBig);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 5;
				// Level 5 is the highest lip unlock level; the other three lips use 1.
				Item.ItemUnlockLevel     = 5;
				Item.Icon = m_icon.lip_redBig;

				return Item;		
		}	

		/// <summary>
		///装飾品：１３日の（デフォ）
		/// </summary>
		private ItemAccessory CreateItemAccessory_MaskJason()
		{
				//------------------------
				//アイテム情報
				string japanese = "13日のマスク(ノーマル)";
				string english  = "Mask of 13th Standard Edition";
				int price       = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.MaskJason;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Key "MaskJason" with the maskJason material. The constructor call has the same
				// shape as the eyewear one: flags false and true, then rarity, All and 0. Nothing
				// below overrides those fashion values.
				Dic_NameAndMaterial.Add("MaskJason", maskJason);
				
				// The standard and pink masks use Rare; the fire variant, hannya mask, bunny ear,
				// cardboard series 2 and goggles use GekiRare.
				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.Rare, EquipItemManager.FashionType.All, 0);
				
				// Every accessory built here starts locked at level 3 and costs 30000.
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.maskJason;

				return Item; 
		}

		/// <summary>
		///装飾品：１３日の（ピンクVar）
		/// </summary>
		private ItemAccessory CreateItemAccessory_MaskJason_Pink()
		{
				//------------------------
				//アイテム情報
				string japanese = "13日のマスク(ピンク)";
				string english  = "Mask of 13th Pink Edition";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.MaskJasonPink;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Keeps the "MaskJason" key and swaps in maskJasonPink.
				Dic_NameAndMaterial.Add("MaskJason", maskJasonPink);

				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.Rare, EquipItemManager.FashionType.All, 0);

				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.maskJason_Pink;

				return Item; 
		}

		/// <summary>
		///装飾品：１３日の（ファイヤBOX）
		/// </summary>
		private ItemAccessory CreateItemAccessory_MaskJason_Fire()
		{
				//------------------------
				//アイテム情報
				string japanese = "13日のマスク(スペシャルVer A)";
				string english  = "Mask of 13th Special Edition";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.MaskJasonFire;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same key again with maskJasonFire. Apart from material, names, ID and icon, only
				// the rarity, GekiRare, differs from the two masks above.
				Dic_NameAndMaterial.Add("MaskJason", maskJasonFire);
				
				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.GekiRare, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.maskJason_Fire;
				
				return Item;   
		}

		/// <summary>
		///装飾品：般若のお面
		/// </summary>
		private ItemAccessory CreateItemAccessory_MaskHannya()
		{
				//------------------------
				//アイテム情報
				string japanese = "般若のお面";
				string english  = "Mask of HANNYA";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.MaskHannya;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Also keyed "MaskJason", like the three mask variants above, with maskHannya as
				// the material.
				Dic_NameAndMaterial.Add("MaskJason", maskHannya);

				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.GekiRare, EquipItemManager.FashionType.All, 0);
				                       
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.maskHannya;
				
				return Item; 
		}

		/// <summary>
		///装飾品：バニー耳（黒）
		/// </summary>
		private ItemAccessory CreateItemAccessory_BunnyEar_Black()
		{
				//------------------------
				//アイテム情報
				string japanese = "バニー耳（ブラック）";
				string english  = "Black BunnyEar";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.BunnyEar_Black;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Key "BunnyEar" with bunnyEarBlack; the rest follows the accessory pattern.
				Dic_NameAndMaterial.Add("BunnyEar", bunnyEarBlack);

				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.GekiRare, EquipItemManager.FashionType.All, 0);
				                       
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.bunnyEar_Black;
				
				return Item; 
		}
		
		/// <summary>
		///装飾品：段ボールシリーズ１
		/// </summary>
		private ItemAccessory CreateItemAccessory_CardboardFace()
		{
				//------------------------
				//アイテム情報
				string japanese = "段ボール（シリーズ１）";
				string english  = "Cardboard Series1";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.CardboardFace;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Key "CardboardFace" with cardboard1, rarity Rare.
				Dic_NameAndMaterial.Add("CardboardFace", cardboard1);

				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.Rare, EquipItemManager.FashionType.All, 0);
				                       
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.cardboardFace;
				
				return Item; 
		}

		/// <summary>
		///装飾品：段ボールシリーズ２
		/// </summary>
		private ItemAccessory CreateItemAccessory_CardboardFull()
		{
				//------------------------
				//アイテム情報
				string japanese = "段ボール（シリーズ２）";
				string english  = "Cardboard Series2";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.CardboardFull;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Uses the same cardboard1 material as CreateItemAccessory_CardboardFace, but
				// under the key "Cardboard" and with GekiRare instead of Rare.
				Dic_NameAndMaterial.Add("Cardboard", cardboard1);
				
				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.GekiRare, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.cardboardFull;
				
				return Item; 
		}
		
		/// <summary>
		///装飾品：ゴーグルさん
		/// </summary>
		private ItemAccessory CreateItemAccessory_Goggles_Black()
		{
				//------------------------
				//アイテム情報
				string japanese = "VRゴーグル（ブラック）";
				string english  = "Black Goggles of VR";
				int price      = 30000;  
				EquipItemManager.ItemID_Accessory id = EquipItemManager.ItemID_Accessory.Goggles_Black;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Key "Goggles" with gogglesBlack. This is the last accessory, set up like the
				// others.
				Dic_NameAndMaterial.Add("Goggles", gogglesBlack);
				
				ItemAccessory Item = new ItemAccessory(japanese, english, price, id, Dic_NameAndMaterial, false, true, Common.StatusManager.Rarerity.GekiRare, EquipItemManager.FashionType.All, 0);
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 3;
				Item.Icon = m_icon.goggles_Black;
				
				return Item; 
		}
		
		/// <summary>
		/// ハンドバック生成　
		/// </summary>
		private ItemHandBag CreateItem_HandBag_TypeA_Orange()
		{
				// Hand bags use the parameterless constructor. They are the only items here given
				// a FashionTypeValue above 7: 20 for orange and 35 for the other variants.
				ItemHandBag Item = new ItemHandBag();
				//アイテム名
				Item.ItemNameJapanese = "ハンドバッグA(オレンジ)";
				// This value is assigned as written and shown as the English name.
				Item.ItemNameEnglish  = "HandBag TypeA Orage";
				//アイテムの値段
				Item.ItemPrice        = 250000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_Orange;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				Dic_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_Orange);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 6;
				// Orange is the only hand bag with fashion type All. Each other variant gets a
				// single type: Cool, Girly, Sexy or All.
				Item.FashionType = EquipItemManager.FashionType.All;   
				Item.FashionTypeValue = 20;
				Item.Icon = m_icon.handBagA_orange;
				
				return Item;		
		}
		/// <summary>
		/// ハンドバック生成　
		/// </summary>
		private ItemHandBag CreateItem_HandBag_TypeA_WhiteBlack()
		{
				ItemHandBag Item = new ItemHandBag();
				//アイテム名
				Item.ItemNameJapanese = "ハンドバッグA(ホワイト＆ブラック)";
				Item.ItemNameEnglish  = "HandBag TypeA White&Black";
				//アイテムの値段
				Item.ItemPrice        = 200000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_WhiteBlack;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Every type A bag shares the "HandBagTypeA" key and is told apart by its material
				// field.
				Dic_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_WhiteBlack);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				// Level 10 for white and black, while the other three type A bags unlock at 6.
				Item.ItemUnlockLevel     = 10;
				Item.FashionType = EquipItemManager.FashionType.Cool;
				Item.FashionTypeValue = 35;
				Item.Icon = m_icon.handBagA_white;

				return Item;		
		}
		/// <summary>
		/// ハンドバック生成　
		/// </summary>
		private ItemHandBag CreateItem_HandBag_TypeA_GreenPink()
		{
				ItemHandBag Item = new ItemHandBag();
				//アイテム名
				Item.ItemNameJapanese = "ハンドバッグA(グリーン＆ピンク)";
				Item.ItemNameEnglish  = "HandBag TypeA Green&Pink";
				//アイテムの値段
				Item.ItemPrice        = 200000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_GreenPink;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Same key with HandBag_TypeA_GreenPink; this bag is Girly with value 35.
				Dic_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_GreenPink);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 6;
				Item.FashionType = EquipItemManager.FashionType.Girly;
				Item.FashionTypeValue = 35;
				Item.Icon = m_icon.handBagA_greenPink;

				return Item;		
		}
		/// <summary>
		/// ハンドバック生成　
		/// </summary>
		private ItemHandBag CreateItem_HandBag_TypeA_PinkBlack()
		{
				ItemHandBag Item = new ItemHandBag();
				//アイテム名
				Item.ItemNameJapanese = "ハンドバッグA(ピンク＆ブラック)";
				Item.ItemNameEnglish  = "HandBag TypeA Pink&Black";
				//アイテムの値段
				Item.ItemPrice        = 200000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeA_PinkBlack;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// HandBag_TypeA_PinkBlack on the shared type A key; this bag is Sexy with value
				// 35.
				Dic_NameAndMaterial.Add("HandBagTypeA", HandBag_TypeA_PinkBlack);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				Item.ItemUnlockLevel     = 6;
				Item.FashionType = EquipItemManager.FashionType.Sexy;
				Item.FashionTypeValue = 35;
				Item.Icon = m_icon.handBagA_pinkBlack;

				return Item;		
		}
		
		/// <summary>
		/// ハンドバック生成　
		/// </summary>
		private ItemHandBag CreateItem_HandBag_TypeB_PurpleCoverPink()
		{
				ItemHandBag Item = new ItemHandBag();
				//アイテム名
				Item.ItemNameJapanese = "ハンドバッグB(ピンク)";
				Item.ItemNameEnglish  = "HandBag TypeB Pink";
				//アイテムの値段
				Item.ItemPrice        = 300000;
				//アイテムの一意なＩＤ
				Item.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeB_Pink;
				//メッシュの名前とマテリアルを格納
				Dictionary<string, Material> Dic_NameAndMaterial = new Dictionary<string, Material>();
				// Type B is the only bag with two entries: "HandBagTypeB" with
				// HandBag_TypeB_Purple and "HandBagTypeB_Cover" with HandBag_TypeB_Cover_Pink. The
				// keys must stay distinct or the second Add throws.
				Dic_NameAndMaterial.Add("HandBagTypeB", HandBag_TypeB_Purple);
				Dic_NameAndMaterial.Add("HandBagTypeB_Cover", HandBag_TypeB_Cover_Pink);
				Item.DicItem_NameAndMaterial = Dic_NameAndMaterial;
				
				Item.IsUnlock = false;
				// Level 12 and price 300000 are the highest values in this set of builders.
				Item.ItemUnlockLevel     = 12;
				Item.FashionType = EquipItemManager.FashionType.All;
				Item.FashionTypeValue = 35;
				Item.Icon = m_icon.handBagB_pink;

				return Item;		
		}
}
