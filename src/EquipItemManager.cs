/*
 * Holds the shared equipment vocabulary: the PartsTypes slots, one ItemID enum per slot with its
 * own numeric block, the FashionType categories, and GetKindName, which turns a slot into a
 * bracketed label in the current language. Most blocks start at a distinct number (Hat 1000, Upper
 * 4000, Bottom 5000, EyeContact 11000), but some overlap, so a raw integer is only unambiguous
 * together with its enum. [Serializable] lets Unity store instances inside other serialized
 * objects; Unity stores the public fields Name, Price, Equips, PartsType, ItemId and mat this way,
 * but not the private _hasItem.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Common;

[Serializable]
public class EquipItemManager {
    public enum PartsTypes {
        Hat,
        Hair,
        HairBack,
        Upper,
        Bottom,
        Onepiece,
        Shoes,
        EyeWare,
        HandBag,
        EyeContact,
        Eyebrow,
        Face,
        FaceEyeShadow,
        FaceLip,
        Accessory,
        SkinBottom,
        HairStyle
    }


    // ボタン名、値段、メッシュ名配列
    public string Name;
    public int Price;
    public string[] Equips;

    public PartsTypes PartsType; // 装備タイプ
    public int ItemId; // 識別ID

    /// <summary>
    /// Explicit values restart the numbering. BunnyGirl_Black at 200 makes the training wear 201
    /// and 202. TShirt_Border at 4000 runs up to TubeTop_Design2 at 4049, and Suits_TypeA_Gray at
    /// 4900 carries on to Camisole at 4904. C# accepts duplicate enum values silently, so entries
    /// placed before the suits must stay below 4900.
    /// </summary>
    public enum ItemID_Upper
    {
        /// <summary>
        /// These three share names with BunnyGirl_* and TrainingWear_* in ItemID_Onepiece but hold
        /// different numbers there (6025 to 6028).
        /// </summary>
        BunnyGirl_Black = 200,
        TrainingWear_Navy,
        TrainingWear_Red,
        TShirt_Border = 4000,
        CasualJacket_A,
        CasualJacket_B,
        TailoredJacket_A,
        Uniform,
        Uniform_Extreme,
        NoSleeveShirt_TypeA,
        YShirt_White,
        YShirt_Colorful,
        Cardigan_Shirt,
        CutSewn_White,
        Blouse_White,
        KnitSweater,
        KnitSweaterShort,
        TShirt_MultiBorder,
        NoSleeveShirt_Border,
        NoSleeveShirt_MultiColorBorder,
        Blouse_Stripe,
        Blouse_Border,
        Blouse_Check,
        Blouse_DotNavy,
        TShirt_Pink,
        TShirt_Green,
        TShirt_Black,
        TShirt_Design1,
        TShirt_Design2,
        OffShoulderKnit_Border,
        OffShoulderKnit_BorderRed,
        CutSewn_Black,
        YShirt_Dot,
        YShirt_Stripe,
        YShirt_Plaid,
        YShirt_Border,
        YShirt_BorderWide,
        CasualJacket_Navy,
        BikiniTops_MultiColor,
        DenimJacket_Blue,
        DenimJacket_LightBlue_inMulti,
        DenimJacket_LightBlue_inPink,
        DenimJacket_LightBlue_inBlack,
        DenimJacket_Black_inMulti,
        DenimJacket_Black_inPink,
        DenimJacket_Black_inWhite,
        Jacket_SpangleBlack,
        TubeTop_Border,
        TubeTop_Black,
        TubeTop_Pink,
        TubeTop_Green,
        TubeTop_Design1,
        TubeTop_Design2,
        Suits_TypeA_Gray = 4900,
        Suits_TypeB_Gray,
        Suits_TypeA,
        Suits_TypeB,
        Camisole
    }
    /// <summary>
    /// Numbered from 5000 with no gaps, so the last entry, MicroShortDenim, is 5048. Position, not
    /// name, fixes each value, so inserting a line mid-list shifts every later ID.
    /// </summary>
    public enum ItemID_Bottom
    {
        SuitsSkirt = 5000,
        ShortDenim_Blue,
        ShortDenim_Gray,
        ShortDenim_Red,
        ShortDenim_Black,
        MicroShortDenim_Blue,
        MicroShortDenim_Gray,
        MicroShortDenim_Red,
        MicroShortDenim_Black,
        Skirt_Normal_Blue,
        Skirt_Normal_Red,
        HighWaistSkirt,
        SkirtWithTights,
        SportPants,
        SkinnyDenim_Colorful,
        SkinnyDenimAnkleCut_Colorful,
        HighWaistFlareSkirt_RedFlower,
        HighWaistFlareSkirt_BlueFlower,
        FlareSkirt_Skyblue,
        FlareSkirt_CrimsonRed,
        FlareSkirt_White,
        SuitsSkirt_Gray,
        TightSkirtDesign1,
        TightSkirtDesign2,
        TightSkirtDesign3,
        TightSkirtDesign4,
        TightSkirtDesign5,
        TightSkirtDesign6,
        PleatedSkirt_burburry,
        FlareSkirtDesign1,
        SkinnyDenim_White,
        SkinnyDenim_Black,
        SkinnyDenim_Blue,
        SkinnyDenim_Green,
        SkinnyDenim_Red,
        SkinnyDenimAnkleCut_White,
        SkinnyDenimAnkleCut_Black,
        SkinnyDenimAnkleCut_Blue,
        SkinnyDenimAnkleCut_Green,
        SkinnyDenimAnkleCut_Red,
        pleatedSkirt_BlueWhiteBorder,
        pleatedSkirt_RedWhiteBorder,
        pleatedSkirt_BlackDesign,
        pleatedSkirt_WhiteDesign,
        DenimSkirt_Blue,
        DenimSkirt_LightBlue,
        DenimSkirt_Black,
        TightSkirt_SpangleBlack,
        MicroShortDenim,
    }
    public enum ItemID_Onepiece
    {
        NoSleeveOnepiece_Beige = 6000,
        NoSleeveOnepiece_Green,
        Onepiece_FormalShirt,
        Onepiece_FormalShirt2,
        Onepiece_FormalShirt3,
        DarlingKnitOnepiece_White,
        DarlingKnitOnepiece_Black,
        DarlingKnitOnepiece_Red,
        SwimSuits_Blue,
        SwimSuits_Black,
        SwimSuits_Red,
        HarleyStyle,
        NoSleeveOnepiece_Border,
        NoSleeveOnepiece_Design1,
        SexyOnepiece_Black,
        SexyOnepiece_Red,
        Onepiece_MiniSkirt,
        Bikini_Gold,
        Bikini_Pink,
        Bikini_FlowerWhite,
        Bikini_FlowerMarimeco,
        Bikini_RedStarStripe,
        Bikini_MultiColorBorder,
        SchoolSwimSuits_Navy,
        SchoolSwimSuits_White,
        BunnyGirl_Black,
        BunnyGirl_Red,
        TrainingWear_Navy,
        TrainingWear_Red,
        /// <summary>
        /// Jumps to 6900, so Onepiece_Beige is 6901 and Onepiece_Black is 6902. The block above
        /// ends at TrainingWear_Red, 6028.
        /// </summary>
        Nurse_Pink = 6900,
        Onepiece_Beige,
        Onepiece_Black
    }
    public enum ItemID_Shoes {
        Heel_Black = 7000,
        Heel_Red,
        MiddleBoots,
        ShortBoots,
        RunningShoes_White,
        Rofa,
        RofaHighSox,
        Mule_White,
        Mule_Blue,
        Boots_Black,
        Boots_White,
        GladiatorSandal_Brown,
        GladiatorSandal_Black,
        RofaWhiteSox,
        RofaWhiteHighSox,
        RunningShoes_Black,
        RunningShoes_Red,
        RunningShoes_Blue,
        Heel_White
    }
    public enum ItemID_Hat {
        KnitCap = 1000,
        KnitCap_Black,
        KnitCap_Red,
        GroveHat,
        GroveHat_Red,
        NurseCap
    }
    public enum ItemID_HairBack
    {
        HairBack_Middle_TypeA = 3000,
        HairBack_LongStraight,
        HairBack_Up,
        HairBack_LongWide,
        HairBack_TwinTail,
        HairBack_Short,
        HairBack_Middle_TypeB
    }
    public enum ItemID_HairFont
    {
        HairStyleA_Short = 100,
        HairStyleA_Middle,
        HairStyleA_Long,
        HairStyleA_LongWide,
        HairStyleA_OutsideCurly,
        HairStyleA_InsideCurly,
        HairStyleB_Short,
        HairStyleB_Middle,
        HairStyleB_Long,
        HairStyleB_LongWide,
        HairStyleC_Short,
        HairStyleC_Middle,
        HairStyleC_Long,
        HairStyleC_LongWide,
        HairStyleD_Short,
        HairStyleD_Middle,
        HairStyleD_Long,
        HairStyleD_LongWide,
        /// <summary>
        /// Restarts at 2000 and runs to Hair_TypeJ at 2009, while the HairStyle entries above take
        /// 100 to 117.
        /// </summary>
        Hair_TypeA = 2000,
        Hair_TypeB,
        Hair_TypeC,
        Hair_TypeD,
        Hair_TypeE,
        Hair_TypeF,
        Hair_TypeG,
        Hair_TypeH,
        Hair_TypeI,
        Hair_TypeJ
    }
    /// <summary>
    /// These 11000 to 11005 values are what ItemEyeContact stores as its integer itemID.
    /// </summary>
    public enum ItemID_EyeContact
    {
        Eye_Brown = 11000,
        Eye_Green,
        Eye_Gold,
        Eye_Blue,
        Eye_Purple,
        Eye_Red
    }
    public enum ItemID_Eyebrow
    {
        EyeBlow_TypeA = 8000,
        EyeBlow_TypeB,
        EyeBlow_TypeC,
        EyeBlow_TypeD
    }
    public enum ItemID_Eyeware {
        Glasses_Black = 10000,
        Glasses_Red,
        BigFrameGlasses_Black,
        BigFrameGlasses_Red,
        SunGlasses_White,
        SunGlasses_Black,
        BigFrameSunGlasses_White,
        BigFrameSunGlasses_Black
    }
    /// <summary>
    /// Values are written out. 100 to 103 repeat ItemID_HairFont's first four entries, but 104 here
    /// is HairStyleB, while in ItemID_HairFont it is HairStyleA_OutsideCurly. An integer near 100
    /// therefore means nothing until its enum is known.
    /// </summary>
    public enum ItemID_HairStyle
    {
        HairStyleA_Short = 100,
        HairStyleA_Middle = 101,
        HairStyleA_Long = 102,
        HairStyleA_LongWide = 103,
        HairStyleB = 104,
        HairStyleC = 105,
        HairStyleD = 106
    }
    public enum ItemID_HandBag
    {
        Bag_TypeA_Orange = 12000,
        Bag_TypeA_WhiteBlack,
        Bag_TypeB_Pink,
        Bag_TypeB_Green,
        Bag_TypeA_GreenPink,
        Bag_TypeA_PinkBlack
    }
    public enum ItemID_FaceMake
    {
        FaceMake_TypeA = 9000,
        FaceMake_TypeB,
        FaceMake_TypeC,
        FaceMake_TypeD
    }
    /// <summary>
    /// Eye shadow and lip share the 20000 range, split at 20100. Eye shadow can hold up to 100
    /// values (20000 to 20099) before it would reach Lip_LightPink.
    /// </summary>
    public enum ItemID_FaceEyeShadow
    {
        EyeShadow_None = 20000,
        EyeShadow_Black,
        EyeShadow_SkyBlue,
        EyeShadow_Purple
    }
    public enum ItemID_FaceLip
    {
        Lip_LightPink = 20100,
        Lip_Red,
        Lip_Pink,
        Lip_RedBig
    }
    public enum ItemID_Accessory
    {
        MaskJason = 13000,
        MaskJasonPink,
        MaskJasonFire,
        MaskHannya,
        CardboardFace,
        CardboardFull,
        BunnyEar_Black,
        Goggles_Black
    }
    /// <summary>
    /// None takes 15000, so the knee-high items occupy 15001 (Black) to 15005 (Plain).
    /// </summary>
    public enum ItemID_SkinBottom
    {
        None = 15000,
        KneeHigh_Black,
        KneeHigh_Red,
        KneeHigh_Purple,
        KneeHigh_Argyle,
        KneeHigh_Plain,
    }
    // コーデの分類、　ボトムと大きすぎる服、全身タイツに下着が付けられないようにする
    public enum FashionType
    {
        /// <summary>
        /// All is 0 and is the default fashionType in ItemEyeContact's full constructor.
        /// </summary>
        All,
        Sexy,
        Girly,
        Cool,
    }

    // オブジェクトを着けている状態にするか
    private bool _hasItem;

    // マテリアル各メッシュ設定
    public Material[] mat;


    // Button辞書用＆品物辞書用キー
    public static string GetKindName(PartsTypes partsType)
    {
        // The language is read on every call through StatusManager.LangJpn(), so a label fetched
        // under one language differs from the one fetched under the other. Keys stored before a
        // language switch won't match lookups made after it.
        switch(partsType){
            case PartsTypes.Hat:
                if(StatusManager.LangJpn()){
                    return "[帽子]";
                }
                return "[Hat]";
            case PartsTypes.Hair:
                if(StatusManager.LangJpn()){
                    return "[ヘアスタイル]";
                }
                return "[HairStyle Front]";
            case PartsTypes.HairBack:
                if(StatusManager.LangJpn()){
                    return "[後髪]";
                }
                return "[HairStyle Back]";
            case PartsTypes.Upper:
                if(StatusManager.LangJpn()){
                    return "[衣装(上)]";
                }
                return "[Tops]";
            case PartsTypes.Bottom:
                if(StatusManager.LangJpn()){
                    return "[衣装(下)]";
                }
                return "[Bottoms]";
            case PartsTypes.Onepiece:
                if(StatusManager.LangJpn()){
                    return "[衣装(セットアップ)]";
                }
                return "[Setup]";
            case PartsTypes.Shoes:
                if(StatusManager.LangJpn()){
                    return "[靴]";
                }
                return "[Shoes]";
            case PartsTypes.Face:
                if(StatusManager.LangJpn()){
                    return "[メイク]";
                }
                return "[FacialMake]";
            case PartsTypes.FaceEyeShadow:
                if(StatusManager.LangJpn()){
                    return "[アイシャドウ]";
                }
                return "[EyeShadow]";
            case PartsTypes.FaceLip:
                if(StatusManager.LangJpn()){
                    return "[リップ]";
                }
                return "[Lip]";
            case PartsTypes.Accessory:
                if(StatusManager.LangJpn()){
                    return "[アクセサリー]";
                }
                return "[Accessory]";
            case PartsTypes.EyeContact:
                if(StatusManager.LangJpn()){
                    return "[コンタクト]";
                }
                return "[EyeContact]";
            case PartsTypes.EyeWare:
                if(StatusManager.LangJpn()){
                    return "[アイウェア]";
                }
                return "[Eyeware]";
            case PartsTypes.Eyebrow:
                if(StatusManager.LangJpn()){
                    return "[眉毛]";
                }
                return "[Eyebrow]";
            case PartsTypes.HandBag:
                if(StatusManager.LangJpn()){
                    return "[ハンドバッグ]";
                }
                return "[HandBag]";
            case PartsTypes.SkinBottom:
                if(StatusManager.LangJpn()){
                    return "[靴下]";
                }
                return "[Sox]";
            // Every value without its own case ends here, including PartsTypes.HairStyle. In
            // English that slot yields [Other] even though Hair yields [HairStyle Front].
            default:
                if(StatusManager.LangJpn()){
                    return "[その他]";
                }
                return "[Other]";
        }
    }
}
