/*
 * Keeps one array of items per outfit slot (hats, hair, uppers, bottoms, shoes, face makeup,
 * eyewear, bags and more), hands those arrays out, and puts the character's saved outfit back on.
 * Each Init variant calls CreateItemCollectionClasses before any array is walked. Init and
 * InitShop then equip the first item marked NowEquip in each slot if autoEquipWithStart is set.
 * Init first runs the HideAll methods; InitShop does not hide anything and calls EquipOnlyItem
 * instead of Equip. InitGacha sorts the items of nine slots into four rarity lists that the gacha
 * getters return, and SetItem4FirstLaunch marks a fixed starting outfit as owned, equipped and
 * unlocked.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public partial class EquipItemDictionary : MonoBehaviour
{
    #region SerializeFields

    /// <summary>
    /// When true, Init loads the saved outfit through LoadAllNowEquip and InitShop loads it through
    /// LoadNowEquipItemOnlyItem. InitCollection ignores this flag.
    /// </summary>
    [SerializeField]
    private Boolean autoEquipWithStart;
    /// <summary>
    /// Object handed out by GetParentObject; set in the Inspector.
    /// </summary>
    [SerializeField]
    private GameObject targetGameObject;
    #endregion SerializeFields

    private const string TARGET_GAMEOBJECT_NAME = "Girl_Player";
    private Material nowSkinBottomMaterial;

    #region SerializeFields

    #region meterial random

    /// <summary>
    /// Materials set in the Inspector through SerializeField; any field left unassigned there is
    /// null at runtime.
    /// </summary>
    [SerializeField] private Material skinBottomRawLeg;
    [SerializeField] private Material skinBottomKneeHighBlack;
    [SerializeField] private Material skinBottomKneeHighRed;
    [SerializeField] private Material skinBottomKneeHighPurple;
    [SerializeField] private Material skinBottomKneeHighArgyle;
    [SerializeField] private Material skinBottomKneeHighPlain;
    [SerializeField] private Material maskJason;
    [SerializeField] private Material maskJasonPink;
    [SerializeField] private Material maskJasonFire;
    [SerializeField] private Material maskHannya;
    [SerializeField] private Material cardboard1;
    [SerializeField] private Material gogglesBlack;
    [SerializeField] private Material bunnyEarBlack;
    [SerializeField] private Material suitsJacketBlack;
    [SerializeField] private Material suitsJacketGray;
    [SerializeField] private Material jacketSpangleBlack;
    [SerializeField] private Material suitsSkirtBlack;
    [SerializeField] private Material suitsSkirtGray;
    [SerializeField] private Material defaultLegTights;
    [SerializeField] private Material blackLegTights;
    [SerializeField] private Material eyeBrown;
    [SerializeField] private Material eyeGreen;
    [SerializeField] private Material eyeGold;
    [SerializeField] private Material eyeBlue;
    [SerializeField] private Material eyePurple;
    [SerializeField] private Material eyeRed;
    [SerializeField] private Material shortDenimBlue;
    [SerializeField] private Material shortDenimBlack;
    [SerializeField] private Material shortDenimGray;
    [SerializeField] private Material shortDenimRed;
    [SerializeField] private Material skirtSoxBlue;
    [SerializeField] private Material skirtSoxRed;
    [SerializeField] private Material pleatedSkirt_BlackDesign;
    [SerializeField] private Material pleatedSkirt_WhiteDesign;
    [SerializeField] private Material pleatedSkirt_Burburry;
    [SerializeField] private Material pleatedSkirt_Design2;
    [SerializeField] private Material pleatedSkirt_BlueWhiteBorder;
    [SerializeField] private Material pleatedSkirt_RedWhiteBorder;
    [SerializeField] private Material onepiece_Beige;
    [SerializeField] private Material onepiece_Black;
    [SerializeField] private Material noSleeveOnepiece_Beige;
    [SerializeField] private Material noSleeveOnepiece_Green;
    [SerializeField] private Material noSleeveOnepiece_Red;
    [SerializeField] private Material noSleeveOnepiece_Black;
    [SerializeField] private Material noSleeveOnepiece_Design1;
    [SerializeField] private Material noSleeveOnepiece_Design2;
    [SerializeField] private Material swimSuitsBlue;
    [SerializeField] private Material swimSuitsBlack;
    [SerializeField] private Material swimSuitsRed;
    [SerializeField] private Material bikiniTopsMultiColor;
    [SerializeField] private Material bikiniGold;
    [SerializeField] private Material bikiniPink;
    [SerializeField] private Material bikiniFlowerWhite;
    [SerializeField] private Material bikiniFlowerMarimeco;
    [SerializeField] private Material bikiniRedStarStripe;
    [SerializeField] private Material bikiniMultiColorBorder;
    [SerializeField] private Material schoolSwimWearNavy;
    [SerializeField] private Material schoolSwimWearWhite;
    [SerializeField] private Material bunnyGirlBlack;
    [SerializeField] private Material bunnyGirlRed;
    [SerializeField] private Material trainingWearNavy;
    [SerializeField] private Material trainingWearRed;
    [SerializeField] private Material heelBlack;
    [SerializeField] private Material heelRed;
    [SerializeField] private Material heelWhite;
    [SerializeField] private Material glassesWhite;
    [SerializeField] private Material glassesBlack;
    [SerializeField] private Material glassesRed;
    [SerializeField] private Material faceMakeTypeA;
    [SerializeField] private Material faceMakeTypeB;
    [SerializeField] private Material faceMakeTypeC;
    [SerializeField] private Material faceMakeTypeD;
    [SerializeField] private Material faceEyeShadowNone;
    [SerializeField] private Material faceEyeShadowBlack;
    [SerializeField] private Material faceEyeShadowPurple;
    [SerializeField] private Material faceEyeShadowSkyBlue;
    [SerializeField] private Material faceLipRed;
    [SerializeField] private Material faceLipLightPink;
    [SerializeField] private Material faceLipPink;
    [SerializeField] private Material faceLipRedBig;
    [SerializeField] private Material NoSleeveShirtTypeFlower;
    [SerializeField] private Material NoSleeveShirtTypeBorder;
    [SerializeField] private Material NoSleeveShirtTypeMultiColorBorder;
    [SerializeField] private Material skinnyBlack;
    [SerializeField] private Material skinnyWhite;
    [SerializeField] private Material skinnyBlue;
    [SerializeField] private Material skinnyGreen;
    [SerializeField] private Material skinnyRed;
    [SerializeField] private Material yshirtDot;
    [SerializeField] private Material yshirtWhite;
    [SerializeField] private Material yshirtStripe;
    [SerializeField] private Material yshirtPlaid;
    [SerializeField] private Material yshirtBorder;
    [SerializeField] private Material yshirtBorderWide;
    [SerializeField] private Material knitSweaterWhite;
    [SerializeField] private Material knitSweaterGray;
    [SerializeField] private Material knitSweaterBlack;
    [SerializeField] private Material flareSkirtBlackFlower;
    [SerializeField] private Material flareSkirtRedFlower;
    [SerializeField] private Material flareSkirtBlueFlower;
    [SerializeField] private Material flareSkirtCrimsonRed;
    [SerializeField] private Material flareSkirtSkyblue;
    [SerializeField] private Material flareSkirtWhite;
    [SerializeField] private Material flareSkirt_Design1;
    [SerializeField] private Material cardiganBiege;
    [SerializeField] private Material cardiganBlack;
    [SerializeField] private Material DarlingKnitOnepiece_White;
    [SerializeField] private Material DarlingKnitOnepiece_Black;
    [SerializeField] private Material DarlingKnitOnepiece_Red;
    [SerializeField] private Material KnitCap_White;
    [SerializeField] private Material KnitCap_Black;
    [SerializeField] private Material KnitCap_Red;
    [SerializeField] private Material GroveHat_Black;
    [SerializeField] private Material GroveHat_Red;
    [SerializeField] private Material LeatherBoots_Black;
    [SerializeField] private Material LeatherBoots_White;
    [SerializeField] private Material RunningShoesWhite;
    [SerializeField] private Material RunningShoesBlack;
    [SerializeField] private Material RunningShoesRed;
    [SerializeField] private Material RunningShoesBlue;
    [SerializeField] private Material DetailBoots;
    [SerializeField] private Material Mule_White;
    [SerializeField] private Material Mule_Blue;
    [SerializeField] private Material GladiatorSandal_Brown;
    [SerializeField] private Material GladiatorSandal_Black;
    [SerializeField] private Material Harley_Shirt;
    [SerializeField] private Material Harley_Pants;
    [SerializeField] private Material TShirt_Border;
    [SerializeField] private Material TShirt_MultiBorder;
    [SerializeField] private Material TShirt_Pink;
    [SerializeField] private Material TShirt_Green;
    [SerializeField] private Material TShirt_Black;
    [SerializeField] private Material TShirt_DesignWhite;
    [SerializeField] private Material TShirt_DesignBlueBubble;
    [SerializeField] private Material CasualJacket_Black;
    [SerializeField] private Material CasualJacket_Navy;
    [SerializeField] private Material DenimJacket_Blue;
    [SerializeField] private Material DenimJacket_LightBlue;
    [SerializeField] private Material DenimJacket_Black;
    [SerializeField] private Material TailoredJacket_Black;
    [SerializeField] private Material BlouseWhite;
    [SerializeField] private Material BlouseStripe;
    [SerializeField] private Material BlouseBorder;
    [SerializeField] private Material BlouseCheck;
    [SerializeField] private Material BlouseDotNavy;
    [SerializeField] private Material CutSewnWhite;
    [SerializeField] private Material CutSewnBlack;
    [SerializeField] private Material TightSkirtDesign1;
    [SerializeField] private Material TightSkirtDesign2;
    [SerializeField] private Material TightSkirtDesign3;
    [SerializeField] private Material TightSkirtDesign4;
    [SerializeField] private Material TightSkirtDesign5;
    [SerializeField] private Material TightSkirtDesign6;
    [SerializeField] private Material TightSkirtSpangleBlack;
    [SerializeField] private Material TightSkirtDenim_Blue;
    [SerializeField] private Material TightSkirtDenim_LightBlue;
    [SerializeField] private Material TightSkirtDenim_Black;
    [SerializeField] private Material OffShoulder_Border;
    [SerializeField] private Material Camisole_BlackDot;
    [SerializeField] private Material MiniSkirtOnepieceTops;
    [SerializeField] private Material MiniSkirtOnepieceBottoms;
    [SerializeField] private Material RofaBrown;
    [SerializeField] private Material RofaBlack;
    [SerializeField] private Material RofaNavySox;
    [SerializeField] private Material RofaWhiteSox;
    [SerializeField] private Material HandBag_TypeA_Orange;
    [SerializeField] private Material HandBag_TypeA_WhiteBlack;
    [SerializeField] private Material HandBag_TypeA_GreenPink;
    [SerializeField] private Material HandBag_TypeA_PinkBlack;
    [SerializeField] private Material HandBag_TypeB_Cover_Pink;
    [SerializeField] private Material HandBag_TypeB_Cover_Green;
    [SerializeField] private Material HandBag_TypeB_Purple;
    [SerializeField] private Material HandBag_TypeB_Blue;
    #endregion meterial random

    #region item random

    /// <summary>
    /// The slot arrays are private and not serialized, so the Inspector cannot fill them. Each Init
    /// method calls CreateItemCollectionClasses before reading them, and they stay null until
    /// something assigns them.
    /// </summary>
    private ItemHat[] itemHats;
    private ItemHairStyle[] itemHairStyles;
    private ItemHair[] itemHairs;
    private ItemHairBack[] itemHairBacks;
    private ItemUpper[] itemUppers;
    private ItemOnepiece[] itemOnepieces;
    private ItemBottom[] itemBottoms;
    private ItemShoes[] itemShoess;
    private ItemFace[] itemFaces;
    private ItemFaceEyeShadow[] itemFaceEyeShadows;
    private ItemFaceLip[] itemFaceLips;
    private ItemAccessory[] itemAccessories;
    private ItemEyeWare[] itemEyeWares;
    private ItemEyeContact[] itemEyeContacts;
    private ItemEyebrow[] itemEyebrows;
    private ItemHandBag[] itemHandBags;
    private ItemSkinBottom[] itemSkinBottoms;

    #endregion item random

    #endregion SerializeFields

    /// <summary>
    /// Fetched from the same GameObject in Awake, so it is set before Start runs Init.
    /// </summary>
    private EquipItemIcon m_icon;

    /// <summary>
    /// These lists start empty at construction, so the gacha getters return empty lists, not null,
    /// before InitGacha has run.
    /// </summary>
    private List<IItem> listRarerity_Normal = new List<IItem>();
    private List<IItem> listRarerity_Rare = new List<IItem>();
    private List<IItem> listRarerity_GekiRare = new List<IItem>();
    private List<IItem> listRarerity_ChoGekiRare = new List<IItem>();

    /// <summary>
    /// Returns the Inspector-assigned targetGameObject field unchanged.
    /// </summary>
    public GameObject GetParentObject()
    {
        return targetGameObject;
    }

    private void Awake()
    {
        m_icon = GetComponent<EquipItemIcon>();
    }

    /// <summary>
    /// Start runs after Awake, so m_icon is already fetched when Init builds the collections and
    /// may equip the saved outfit.
    /// </summary>
    private void Start()
    {
        Init();
    }

    /// <summary>
    /// The getters return the field's own array, not a copy, so a caller that sets NowEquip or
    /// HasItem on an element changes the state these load methods read.
    /// </summary>
    public ItemHat[] GetItemsCap()
    {
        return itemHats;
    }

    public ItemHairStyle[] GetItemsHairStyle()
    {
        return itemHairStyles;
    }

    public ItemHair[] GetItemsHair()
    {
        return itemHairs;
    }

    public ItemHairBack[] GetItemsHairBack()
    {
        return itemHairBacks;
    }

    public ItemUpper[] GetItemsUpper()
    {
        return itemUppers;
    }

    public ItemBottom[] GetItemsBottom()
    {
        return itemBottoms;
    }

    public ItemOnepiece[] GetItemsOnepiece()
    {
        return itemOnepieces;
    }

    public ItemShoes[] GetItemsShoes()
    {
        return itemShoess;
    }

    public ItemSkinBottom[] GetItemsSkinBottom()
    {
        return itemSkinBottoms;
    }

    public ItemFace[] GetItemsFaces()
    {
        return itemFaces;
    }

    public ItemFaceEyeShadow[] GetItemsFaceShadows()
    {
        return itemFaceEyeShadows;
    }

    public ItemFaceLip[] GetItemsFaceLips()
    {
        return itemFaceLips;
    }

    public ItemAccessory[] GetItemsAccessory()
    {
        return itemAccessories;
    }

    public ItemEyeWare[] GetItemsEyeWare()
    {
        return itemEyeWares;
    }

    public ItemEyeContact[] GetItemsEyeContact()
    {
        return itemEyeContacts;
    }

    public ItemEyebrow[] GetItemsEyebrow()
    {
        return itemEyebrows;
    }

    public ItemHandBag[] GetItemsHandBag()
    {
        return itemHandBags;
    }

    /// <summary>
    /// Picks the single HideAll method for the given slot. A slot value with no branch here does
    /// nothing.
    /// </summary>
    public void HideItemOnlySameParts(EquipItemManager.PartsTypes parts)
    {
        if (parts == EquipItemManager.PartsTypes.Hat)
            HideAllHats();
        else if (parts == EquipItemManager.PartsTypes.Hair)
            HideAllHairs();
        else if (parts == EquipItemManager.PartsTypes.HairBack)
            HideAllHairBacks();
        else if (parts == EquipItemManager.PartsTypes.Upper)
            HideAllUppers();
        else if (parts == EquipItemManager.PartsTypes.Bottom)
            HideAllBottoms();
        else if (parts == EquipItemManager.PartsTypes.Onepiece)
        {
            // A one-piece covers both top and bottom, so choosing this slot also clears uppers and
            // bottoms. This keeps a separate top or skirt from staying on under the dress.
            HideAllOnepiece();
            HideAllUppers();
            HideAllBottoms();
        }
        else if (parts == EquipItemManager.PartsTypes.Shoes)
            HideAllShoess();
        else if (parts == EquipItemManager.PartsTypes.Face)
            HideAllFaces();
        else if (parts == EquipItemManager.PartsTypes.FaceEyeShadow)
            HideAllFaceEyeShadows();
        else if (parts == EquipItemManager.PartsTypes.FaceLip)
            HideAllFaceLips();
        else if (parts == EquipItemManager.PartsTypes.Accessory)
            HideAllAccessories();
        else if (parts == EquipItemManager.PartsTypes.EyeWare)
            HideAllEyeWares();
        else if (parts == EquipItemManager.PartsTypes.EyeContact)
            HideAllEyeContacts();
        else if (parts == EquipItemManager.PartsTypes.Eyebrow)
            HideAllEyebrows();
        else if (parts == EquipItemManager.PartsTypes.HandBag)
            HideAllHandBags();
        else if (parts == EquipItemManager.PartsTypes.SkinBottom)
            HideAllSkinBottoms();
        else if (parts == EquipItemManager.PartsTypes.HairStyle)
            HideAllHairStyles();
    }

    #region Shop

    /// <summary>
    /// Shop variant of Init: it rebuilds the collections but calls no HideAll method, and it uses
    /// EquipOnlyItem instead of Equip. Hair styles, accessories and skin bottoms are not loaded
    /// here.
    /// </summary>
    public void InitShop()
    {
        CreateItemCollectionClasses();

        if (autoEquipWithStart)
        {
            LoadNowEquipItemOnlyItem(itemHats);
            LoadNowEquipItemOnlyItem(itemHairs);
            LoadNowEquipItemOnlyItem(itemHairBacks);
            LoadNowEquipItemOnlyItem(itemShoess);
            // Uppers and bottoms are loaded only when no one-piece is marked; when one is, both
            // slots are skipped entirely.
            if (!LoadNowEquipItemOnlyItem(itemOnepieces))
            {
                LoadNowEquipItemOnlyItem(itemUppers);
                LoadNowEquipItemOnlyItem(itemBottoms);
            }

            LoadNowEquipItemOnlyItem(itemFaces);
            LoadNowEquipItemOnlyItem(itemFaceEyeShadows);
            LoadNowEquipItemOnlyItem(itemFaceLips);
            LoadNowEquipItemOnlyItem(itemEyeContacts);
            LoadNowEquipItemOnlyItem(itemEyeWares);
            LoadNowEquipItemOnlyItem(itemEyebrows);
            LoadNowEquipItemOnlyItem(itemHandBags);
        }
    }
    #endregion Shop

    #region Gacha

    /// <summary>
    /// The four getters return the live list fields. After a later InitGacha call, a reference
    /// taken earlier still points to the old list and does not see the new sort.
    /// </summary>
    public List<IItem> GetListRarerityNormal()
    {
        return listRarerity_Normal;
    }

    public List<IItem> GetListRarerityRare()
    {
        return listRarerity_Rare;
    }

    public List<IItem> GetListRarerityGekiRare()
    {
        return listRarerity_GekiRare;
    }

    public List<IItem> GetListRarerityChoGekiRare()
    {
        return listRarerity_ChoGekiRare;
    }

    /// <summary>
    /// New lists replace the old ones on each call, so calling InitGacha twice does not add every
    /// item twice. Only nine slots go into the pools; hats, hair styles, hair backs, face makeup,
    /// eyebrows and hand bags are left out.
    /// </summary>
    public void InitGacha()
    {
        listRarerity_Normal = new List<IItem>();
        listRarerity_Rare = new List<IItem>();
        listRarerity_GekiRare = new List<IItem>();
        listRarerity_ChoGekiRare = new List<IItem>();

        SetRarelityList(itemHairs);
        SetRarelityList(itemUppers);
        SetRarelityList(itemBottoms);
        SetRarelityList(itemOnepieces);
        SetRarelityList(itemShoess);
        SetRarelityList(itemAccessories);
        SetRarelityList(itemEyeWares);
        SetRarelityList(itemEyeContacts);
        SetRarelityList(itemSkinBottoms);
    }

    /// <summary>
    /// Adds each item to the list matching its Rarerity, keeping array order within each list. An
    /// item whose Rarerity matches none of the four cases is added to no list. The array must not
    /// be null, since Length is read at once.
    /// </summary>
    private void SetRarelityList(IItem[] items)
    {
        for (int i = 0; i < items.Length; i++)
        {
            switch (items[i].Rarerity)
            {
                case StatusManager.Rarerity.Normal:
                    listRarerity_Normal.Add(items[i]);
                    break;
                case StatusManager.Rarerity.Rare:
                    listRarerity_Rare.Add(items[i]);
                    break;
                case StatusManager.Rarerity.GekiRare:
                    listRarerity_GekiRare.Add(items[i]);
                    break;
                case StatusManager.Rarerity.ChoGekiRare:
                    listRarerity_ChoGekiRare.Add(items[i]);
                    break;
            }
        }
    }

    #endregion Gacha

    #region EquipInClothes

    /// <summary>
    /// Start calls Init, but it is public and can run again; each call runs
    /// CreateItemCollectionClasses again before the optional outfit load.
    /// </summary>
    public void Init()
    {
        CreateItemCollectionClasses();

        if (autoEquipWithStart)
            LoadAllNowEquip();
    }

    /// <summary>
    /// Builds the collections without equipping anything, whatever autoEquipWithStart says.
    /// </summary>
    public void InitCollection()
    {
        CreateItemCollectionClasses();
    }

    /// <summary>
    /// Runs every HideAll method except HideAllHairs and HideAllHairBacks, then equips the marked
    /// item of each slot. Hiding comes first, so a slot with nothing marked is left empty, not
    /// showing an item from before.
    /// </summary>
    public void LoadAllNowEquip()
    {
        HideAllHats();
        HideAllShoess();
        HideAllOnepiece();
        HideAllUppers();
        HideAllBottoms();
        HideAllFaces();
        HideAllFaceEyeShadows();
        HideAllFaceLips();
        HideAllEyeContacts();
        HideAllEyeWares();
        HideAllEyebrows();
        HideAllHandBags();
        HideAllHairStyles();
        HideAllSkinBottoms();
        HideAllAccessories();

        // Hats, hair styles and hair are loaded before hair backs. The hair-back check below
        // therefore runs after hair is equipped.
        LoadNowEquipItem(itemHats);
        LoadNowEquipItem(itemHairStyles);
        LoadNowEquipItem(itemHairs);
        // A saved hair back takes the place of the hair's own.
        if (Array.Exists(itemHairBacks, item => item.NowEquip)) HideAllHairBacks();
        // When no hair back is marked, HideAllHairBacks is skipped above and this call finds
        // nothing, so hair backs are left as they were.
        LoadNowEquipItem(itemHairBacks);
        LoadNowEquipItem(itemShoess);
        // Same rule as the shop load: a marked one-piece wins. Uppers and bottoms were already
        // hidden above, so both stay empty when it is worn.
        if (!LoadNowEquipItem(itemOnepieces))
        {
            LoadNowEquipItem(itemUppers);
            LoadNowEquipItem(itemBottoms);
        }

        LoadNowEquipItem(itemFaces);
        LoadNowEquipItem(itemFaceEyeShadows);
        LoadNowEquipItem(itemFaceLips);
        LoadNowEquipItem(itemEyeContacts);
        LoadNowEquipItem(itemEyeWares);
        LoadNowEquipItem(itemEyebrows);
        LoadNowEquipItem(itemHandBags);
        LoadNowEquipItem(itemAccessories);
        LoadNowEquipItem(itemSkinBottoms);
    }

    /// <summary>
    /// Marks a fixed starting outfit by index. The arrays must already be filled, with at least 11
    /// uppers, 3 eye contacts and 2 eyebrows, or the indexing throws. The flags are only set here;
    /// nothing is shown until a load method such as LoadAllNowEquip runs.
    /// </summary>
    public void SetItem4FirstLaunch()
    {
        itemHairs[0].HasItem = true;
        itemUppers[10].HasItem = true;
        itemBottoms[0].HasItem = true;
        itemSkinBottoms[0].HasItem = true;
        itemShoess[0].HasItem = true;
        itemEyeContacts[2].HasItem = true;
        itemEyebrows[1].HasItem = true;

        // Only the flags are set here. If another item in the same slot is already marked
        // NowEquip, LoadNowEquipItem equips whichever marked item comes first in the array.
        itemHairs[0].NowEquip = true;
        itemUppers[10].NowEquip = true;
        itemBottoms[0].NowEquip = true;
        itemSkinBottoms[0].NowEquip = true;
        itemShoess[0].NowEquip = true;
        itemEyeContacts[2].NowEquip = true;
        itemEyebrows[1].NowEquip = true;

        itemHairs[0].IsUnlock = true;
        itemUppers[10].IsUnlock = true;
        itemBottoms[0].IsUnlock = true;
        itemSkinBottoms[0].IsUnlock = true;
        itemShoess[0].IsUnlock = true;
        itemEyeContacts[2].IsUnlock = true;
        itemEyebrows[1].IsUnlock = true;
    }

    /// <summary>
    /// Calls Equip on the first item with NowEquip set and returns true; later marked items are
    /// ignored. For example, with [A off, B on, C on] only B is equipped and the result is true. A
    /// null array or one with no marked item returns false, which is what lets callers fall back
    /// from one-piece to uppers and bottoms.
    /// </summary>
    public Boolean LoadNowEquipItem(IItem[] iitems)
    {
        if (iitems == null) return false;

        foreach (IItem item in iitems)
        {
            if (item.NowEquip)
            {
                item.Equip();
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same first-match rule as LoadNowEquipItem, but it calls EquipOnlyItem. The array must not be
    /// null.
    /// </summary>
    public Boolean LoadNowEquipItemOnlyItem(IItem[] iitems)
    {
        foreach (IItem item in iitems)
        {
            if (item.NowEquip)
            {
                item.EquipOnlyItem();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Clears NowEquip on every item of the array. It calls no Hide or Equip method, so what is
    /// shown changes only when a load method runs again, after which the slot loads as empty.
    /// </summary>
    public void ClearTargetEquipStatus(IItem[] iitems)
    {
        foreach (IItem item in iitems)
        {
            item.NowEquip = false;
        }
    }

    #endregion EquipInClothes
}
