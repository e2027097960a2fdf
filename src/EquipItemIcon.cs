/*
 * Holds the icon sprites for outfit and face items as one public Sprite field per variant, grouped
 * under the section comments. It has no methods. Because these are public fields of a
 * MonoBehaviour, Unity serializes them, so their values come from the component's scene or prefab
 * data, and a field left unassigned reads as null. Field names and order often differ from the
 * item ID enums in EquipItemManager, so an icon cannot be paired with an item by its position in a
 * group.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipItemIcon : MonoBehaviour
{
    /// <summary>
    /// A generic placeholder; unlike every other field, its name carries no category or colour.
    /// </summary>
    public Sprite none;

    //髪
    public Sprite hairStyleA_Short;
    /// <summary>
    /// These hairStyleA fields run Short, InsideCurl, OutsideCurl, Middle, Long, LongWide.
    /// ItemID_HairFont spells the curl entries InsideCurly and OutsideCurly and lists them after
    /// LongWide, so matching by text or order needs care.
    /// </summary>
    public Sprite hairStyleA_InsideCurl;
    public Sprite hairStyleA_OutsideCurl;
    public Sprite hairStyleA_Middle;
    public Sprite hairStyleA_Long;
    public Sprite hairStyleA_LongWide;

    //体操服
    public Sprite clothTrainingWear_navy;
    public Sprite clothTrainingWear_red;

    //バニー
    public Sprite clothBunnyGirl_black;
    public Sprite clothBunnyGirl_red;

    //スクール水着
    public Sprite clothSwimSuits_navy;
    public Sprite clothSwimSuits_white;

    //足
    public Sprite Leg_NoTights;

    //ニーソックス
    public Sprite kneeHigh_black;
    /// <summary>
    /// The knee-high fields run black, purple, red, plain, argyle. ItemID_SkinBottom numbers them
    /// Black 15001, Red 15002, Purple 15003, Argyle 15004, Plain 15005, so the second field here is
    /// not the icon for 15002.
    /// </summary>
    public Sprite kneeHigh_purple;
    public Sprite kneeHigh_red;
    public Sprite kneeHigh_plain;
    public Sprite kneeHigh_argyle;

    /// <summary>
    /// Nine front-hair sprites, lettered A to I; the letter is the only thing that tells them
    /// apart.
    /// </summary>
    public Sprite hairFont_A;
    public Sprite hairFont_B;
    public Sprite hairFont_C;
    public Sprite hairFont_D;
    public Sprite hairFont_E;
    public Sprite hairFont_F;
    public Sprite hairFont_G;
    public Sprite hairFont_H;
    public Sprite hairFont_I;

    /// <summary>
    /// The back-hair sprites are named by shape (middle, up, long, longWide, twinTail, short).
    /// ItemID_HairBack runs Middle_TypeA, LongStraight, Up, LongWide, TwinTail, Short,
    /// Middle_TypeB.
    /// </summary>
    public Sprite hairBack_middle;
    public Sprite hairBack_up;
    public Sprite hairBack_long;
    public Sprite hairBack_longWide;
    public Sprite hairBack_twinTail;
    public Sprite hairBack_short;

    /// <summary>
    /// Declared brown, green, blue, gold, purple, red, while ItemID_EyeContact runs Brown, Green,
    /// Gold, Blue, Purple, Red from 11000. For example, ID 11002 is Gold, but the third field here
    /// is eye_blue.
    /// </summary>
    public Sprite eye_brown;
    public Sprite eye_green;
    public Sprite eye_blue;
    public Sprite eye_gold;
    public Sprite eye_purple;
    public Sprite eye_red;

    /// <summary>
    /// The eyebrow and face-make letters A to D follow EyeBlow_TypeA..D (8000 to 8003) and
    /// FaceMake_TypeA..D (9000 to 9003) in the same order.
    /// </summary>
    public Sprite eyeBrow_A;
    public Sprite eyeBrow_B;
    public Sprite eyeBrow_C;
    public Sprite eyeBrow_D;

    public Sprite faceMake_A;
    public Sprite faceMake_B;
    public Sprite faceMake_C;
    public Sprite faceMake_D;

    /// <summary>
    /// The field order lightPink, pink, red, redBig differs from ItemID_FaceLip (LightPink 20100,
    /// Red 20101, Pink 20102, RedBig 20103). The second field is therefore not the icon for 20101.
    /// </summary>
    public Sprite lip_lightPink;
    public Sprite lip_pink;
    public Sprite lip_red;
    public Sprite lip_redBig;

    /// <summary>
    /// eyeShadow_none is an icon of its own, separate from the generic none sprite.
    /// ItemID_FaceEyeShadow calls the blue shade SkyBlue and places Purple after it.
    /// </summary>
    public Sprite eyeShadow_none;
    public Sprite eyeShadow_black;
    public Sprite eyeShadow_purple;
    public Sprite eyeShadow_blue;

    public Sprite glasses_black;
    public Sprite glasses_red;
    public Sprite bigFrameGlasses_black;
    public Sprite bigFrameGlasses_red;
    public Sprite sunGlassesSmall_white;
    public Sprite sunGlassesSmall_black;
    public Sprite sunGlassesBig_white;
    public Sprite sunGlassesBig_black;

    public Sprite groveHat_black;
    public Sprite groveHat_red;
    public Sprite knitCap_white;
    public Sprite knitCap_black;
    public Sprite knitCap_red;

    //　トップス　/////////////////

    //スーツ
    public Sprite suits;

    //上着
    public Sprite cardigan_beige;
    public Sprite cardigan_black;
    public Sprite cardigan_open;
    public Sprite tShirt_border;
    public Sprite tShirt_multiBorder;
    public Sprite tShirt_black;
    public Sprite tShirt_green;
    public Sprite tShirt_pink;
    public Sprite tShirt_designWhite;
    public Sprite tShirt_designBlueBubble;
    public Sprite yShirt_white;
    public Sprite yShirt_check;
    public Sprite yShirt_navyDot;
    public Sprite yShirt_stripe;
    public Sprite yShirt_border;
    public Sprite yShirt_borderWide;
    public Sprite jacket1_black;
    public Sprite jacket2_black;
    public Sprite jacket_blue;
    /// <summary>
    /// These seven fields follow the same Blue, LightBlue_in*, Black_in* sequence as the
    /// DenimJacket entries 4036 to 4042 in ItemID_Upper.
    /// </summary>
    public Sprite denimJacket_blue;
    public Sprite denimJacket_lightBlue_inMulti;
    public Sprite denimJacket_lightBlue_inPink;
    public Sprite denimJacket_lightBlue_inBlack;
    public Sprite denimJacket_Black_inMulti;
    public Sprite denimJacket_Black_inPink;
    public Sprite denimJacket_Black_inWhite;
    public Sprite jacket_spangleBlack;
    public Sprite cutSewn_white;
    public Sprite cutSewn_black;
    public Sprite knitSweater;
    public Sprite knitShortSweater;
    public Sprite blouse_white;
    public Sprite blouse_stripe;
    public Sprite blouse_navyDot;
    public Sprite blouse_check;
    public Sprite blouse_borderWide;

    public Sprite noSleeve_blackFlower;
    public Sprite noSleeve_stripe;
    public Sprite noSleeve_multiColor;

    public Sprite offShoulder_border;

    public Sprite camisole_blackDot;

    //水着
    public Sprite bikiniTops_multiColor;

    ////////////////////////////


    //　ボトムス　///////////////

    //ショートパンツ
    public Sprite shortPants;
    /// <summary>
    /// The short and micro-short denim fields list blue, black, gray, red. ItemID_Bottom numbers
    /// them Blue, Gray, Red, Black (5001 to 5004, then 5005 to 5008).
    /// </summary>
    public Sprite shortDenim_blue;
    public Sprite shortDenim_black;
    public Sprite shortDenim_gray;
    public Sprite shortDenim_red;

    //マイクロショートパンツ
    public Sprite microShortPants;
    public Sprite microShortDenim_blue;
    public Sprite microShortDenim_black;
    public Sprite microShortDenim_gray;
    public Sprite microShortDenim_red;

    //スカート
    public Sprite highWaistSkirt;
    public Sprite pleatedSkirt_blue;
    public Sprite pleatedSkirt_red;
    public Sprite pleatedSkirt_redWithTights;
    public Sprite pleatedSkirt_burburry;
    public Sprite pleatedSkirt_blackDesign;
    public Sprite pleatedSkirt_whiteDesign;
    public Sprite pleatedSkirt_blueWhiteLine;
    public Sprite pleatedSkirt_redWhiteLine;

    public Sprite flareSkirt_white;
    public Sprite flareSkirt_red;
    public Sprite flareSkirt_blue;
    public Sprite flareSkirt_border;

    public Sprite skirt_redFlower;
    public Sprite skirt_blueFlower;

    public Sprite tightSkirt_black;
    public Sprite tightSkirt_gray;
    public Sprite tightSkirt_design1;
    public Sprite tightSkirt_design2;
    public Sprite tightSkirt_design3;
    public Sprite tightSkirt_design4;
    public Sprite tightSkirt_design5;
    public Sprite tightSkirt_design6;

    public Sprite tightSkirt_spangleBlack;

    public Sprite skinnyDenim_blue;
    public Sprite skinnyDenim_black;
    public Sprite skinnyDenim_white;
    public Sprite skinnyDenim_green;
    public Sprite skinnyDenimAnkleCut_blue;
    public Sprite skinnyDenimAnkleCut_green;
    public Sprite skinnyDenimAnkleCut_red;

    /// <summary>
    /// These follow ItemID_Bottom's DenimSkirt_Blue, DenimSkirt_LightBlue, DenimSkirt_Black order
    /// (5044 to 5046).
    /// </summary>
    public Sprite denimSkirt_blue;
    public Sprite denimSkirt_lightBlue;
    public Sprite denimSkirt_black;

    ////////////////////////////

    //　トルソ　///////////////
    public Sprite onepiece_beige;
    /// <summary>
    /// Names here are icon names only. ItemID_Onepiece uses other words for several of these items,
    /// for example DarlingKnitOnepiece_White next to darlingKnit_beige.
    /// </summary>
    public Sprite onepiece_green;
    public Sprite onepiece_border;
    public Sprite onepiece_design1;
    public Sprite badGirl;

    public Sprite bikini_blue;
    public Sprite bikini_black;
    public Sprite bikini_red;
    public Sprite bikini_gold;
    public Sprite bikini_pink;
    public Sprite bikini_flower;
    public Sprite bikini_flowerMarimeco;
    public Sprite bikini_redStarStripe;
    public Sprite bikini_multiColorBorder;

    public Sprite darlingKnit_beige;
    public Sprite darlingKnit_black;
    public Sprite darlingKnit_red;

    public Sprite formal_cutsewnRedFlare;
    public Sprite formal_navy;
    public Sprite formal_redFlower;

    public Sprite sexyOnepiece_black;
    public Sprite sexyOnepiece_red;

    public Sprite miniOnepiece_redCheck;

    ////////////////////////////

    //　靴　///////////////
    public Sprite heel_black;
    /// <summary>
    /// heel_white pairs by name with Heel_White, which is 7018 at the end of ItemID_Shoes, not 7002
    /// after Heel_Red.
    /// </summary>
    public Sprite heel_red;
    public Sprite heel_white;
    public Sprite shortBoots;
    public Sprite middleBoots;
    public Sprite rofa_lowSox;
    public Sprite rofa_highSox;
    public Sprite rofa_lowSoxWhite;
    public Sprite rofa_highSoxWhite;
    public Sprite leatherBoots_black;
    public Sprite leatherBoots_white;
    public Sprite mule_white;
    public Sprite mule_blue;
    public Sprite gladiatorSandal_brown;
    public Sprite gladiatorSandal_black;
    public Sprite runnningShoes_white;
    public Sprite runnningShoes_black;
    public Sprite runnningShoes_blue;
    public Sprite runnningShoes_red;

    ////////////////////////////

    //ハンドバッグ
    public Sprite handBagA_orange;
    /// <summary>
    /// The bag fields run A orange, white, pinkBlack, greenPink, then B pink and green.
    /// ItemID_HandBag numbers A_Orange 12000, A_WhiteBlack 12001, B_Pink 12002, B_Green 12003,
    /// A_GreenPink 12004, A_PinkBlack 12005.
    /// </summary>
    public Sprite handBagA_white;
    public Sprite handBagA_pinkBlack;
    public Sprite handBagA_greenPink;
    public Sprite handBagB_pink;
    public Sprite handBagB_green;

    //アクセサリー
    public Sprite maskJason;
    /// <summary>
    /// The accessory fields match ItemID_Accessory one to one, from MaskJason 13000 to
    /// Goggles_Black 13007. In this group, position and ID minus 13000 agree.
    /// </summary>
    public Sprite maskJason_Pink;
    public Sprite maskJason_Fire;
    public Sprite maskHannya;
    public Sprite cardboardFace;
    public Sprite cardboardFull;
    public Sprite bunnyEar_Black;
    public Sprite goggles_Black;

}
