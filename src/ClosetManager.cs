/*
 * Runs a dress-up closet screen: the player picks a clothing kind, browses its items, previews
 * them on a character, buys or rents them, equips them, and nudges movable items into place. Two
 * shared fields drive almost everything: m_nowKindIndex picks an entry of availableKinds, and
 * GetNowKindItems turns that entry into the item array from EquipItemDictionary, with
 * m_nowItemIndex pointing into that array. A SelectKind_* handler sets the kind and rebuilds the
 * item buttons, ShowItem previews one item and refreshes the text through UpdateTextAboutItem, and
 * PurchaseOrEquipItem charges money and marks the item owned, rented or equipped. The move and
 * rotate handlers work on moveTarget, which GetItemMoveReady fills from the selected item's first
 * non-body object. Start must run first, because it fetches the dictionary, the operator and the
 * sibling components that every handler uses.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using static EquipItemManager;
using UnityEngine.UI;

using IItem = EquipItemDictionary.IItem;

public partial class ClosetManager : MonoBehaviour
{
    //　サウンド
    private AudioSource audioSource;

    //　着せ替えたい部位を指定
    [SerializeField]
    private bool m_isRentalMode = false;
    /// <summary>
    /// Receives the item array of a kind through SetButtonToList each time a SelectKind_* handler
    /// runs.
    /// </summary>
    [SerializeField]
    private EquipItemButtonManager equipBtnMgr;
    /// <summary>
    /// Maps a kind index to a PartsTypes value for GetNowKindItems. The SelectKind_* handlers,
    /// ReSelectNowParts and the Hide_* handlers use fixed indices (Hat 0, Hair 1, HairBack 2, Upper
    /// 3, Bottom 4, Onepiece 5, Shoes 6, EyeWare 7, HandBag 8, EyeContact 9, Eyebrow 10, Face 11,
    /// FaceEyeShadow 12, FaceLip 13, Accessory 14, SkinBottom 15, HairStyle 16), so the array must
    /// list the kinds in that order and hold at least 17 entries.
    /// </summary>
    [SerializeField]
    private PartsTypes[] availableKinds;
    /// <summary>
    /// Item IDs set in the inspector for each part type. The CheckAvailable_* methods and
    /// AvailableCheck scan these lists one by one, so an empty list makes every lookup for that
    /// part return false.
    /// </summary>
    [SerializeField]
    private ItemID_Hat[] availableItemHatsID;
    [SerializeField]
    private ItemID_HairFont[] availableItemHairsID;
    [SerializeField]
    private ItemID_HairBack[] availableItemHairBacksID;
    [SerializeField]
    private ItemID_Upper[] availableItemUppersID;
    [SerializeField]
    private ItemID_Bottom[] availableItemBottomsID;
    [SerializeField]
    private ItemID_Onepiece[] availableItemOnepiecesID;
    [SerializeField]
    private ItemID_Shoes[] availableItemShoessID;
    [SerializeField]
    private ItemID_EyeContact[] availableItemEyeContactsID;
    [SerializeField]
    private ItemID_Eyeware[] availableItemEyeWaresID;
    [SerializeField]
    private ItemID_Eyebrow[] availableItemEyebrowsID;
    [SerializeField]
    private ItemID_FaceMake[] availableItemFacesID;
    [SerializeField]
    private ItemID_FaceEyeShadow[] availableItemFaceEyeShadowsID;
    [SerializeField]
    private ItemID_FaceLip[] availableItemFaceLipsID;
    [SerializeField]
    private ItemID_HandBag[] availableItemHandBagsID;
    [SerializeField]
    private ItemID_Accessory[] availableItemAccessoriesID;
    [SerializeField]
    private ItemID_SkinBottom[] availableItemSkinBottomsID;
    [SerializeField]
    private ItemID_HairStyle[] availableItemHairStylesID;

    //　Kind+Itemのテキスト処理
    [SerializeField]
    private Text textHasMoney, textHasMoneyUnit;
    [SerializeField]
    private Text textItemKind, labelItemName, textItemName;
    [SerializeField]
    private Text labelItemPrice, textItemPrice, textInformation, textUnlockInformation;
    [SerializeField]
    private Text labelRequestBotton;
    [SerializeField]
    private Text textMode, labelButtonPosition, labelButtonRotate, textButtonLabel;
    [SerializeField]
    private GameObject goPanelNormalMode, goPanelViewMode, goButtonEnableViewMode, goButtonDisableViewMode;
    [SerializeField]
    private GameObject goItemGroup, goItemInfo, goButtonColor, goButtonBuy, gobuttonMove, imageLock;
    [SerializeField]
    private GameObject panelPosition, panelRotate, buttonReset;
    [SerializeField]
    private GameObject characterGameObject;

    // サウンド設定
    [SerializeField]
    private AudioClip soundSelectKind;
    [SerializeField]
    private AudioClip soundSelectItem;
    [SerializeField]
    private AudioClip soundPurchase;
    [SerializeField]
    private AudioClip soundCancel;
    [SerializeField]
    private AudioClip soundCannotPurchase;
    [SerializeField]
    private AudioClip soundEquip;

    // 選択したPartsKind、アイテム番号の保持
    private int m_nowKindIndex;
    /// <summary>
    /// Position of the selected item inside the array that GetNowKindItems returns for
    /// m_nowKindIndex. Every SelectKind_* handler resets it to 0, and ShowItem and ItemEquip
    /// overwrite it with the index they are given.
    /// </summary>
    private int m_nowItemIndex;
    private int m_initItemIndex;

    // アイテムを開くのに掛かる時間
    private const float ENTERING_TIME = 1.5f;

    // アイテムを開いている最中かどうか
    private bool nowEnter = false;

    // アイテムを開こうとしているときのメソッドを実行するコルーチン。アイテムを開いている最中でなくてもnullでない場合がある
    private Coroutine entering;

    /// <summary>
    /// Item catalogue that Start fetches from the "CostumeManager" object and initialises. Nearly
    /// every method reads item arrays or equip state through it, so it must be set before any
    /// handler runs.
    /// </summary>
    private EquipItemDictionary m_equipItemDic;
    private EquipItemOperator m_eqItemOpe;
    private PickupColor m_pickupColor;
    private MenuController m_menuCtrl;
    private ObjectSwipeController m_objSwipeCtrl;
    private EvroRex.Targeting m_targeting;
    /// <summary>
    /// Object that the move and rotate buttons change. GetItemMoveReady sets it, and it stays null
    /// until then, so MoveUp and the other move and rotate methods need a prior ModeMovePosition,
    /// ModeMoveRotate or owned-and-movable UpdateTextAboutItem call.
    /// </summary>
    private GameObject moveTarget;
    /// <summary>
    /// Local pose recorded by GetItemMoveReady so that MoveCancel can restore the item to where it
    /// was when the mode was last entered.
    /// </summary>
    private Vector3 m_beforePos;
    private Quaternion m_beforeRot;
    /// <summary>
    /// Working copies of the edited pose, rewritten after each move, rotate or default reset.
    /// </summary>
    private Vector3 m_movePosWork;
    private Quaternion m_moveRotWork;

    [SerializeField]
    private FinalIKLookAtController m_LookAtCtrl;
    [SerializeField]
    private GameObject m_objLookAtMe, m_objLookAtRandom;
    /// <summary>
    /// Distance in local units that one move button press adds or subtracts. With 0.005, for
    /// example, a local z of 0.100 becomes 0.105 after MoveUp.
    /// </summary>
    [SerializeField]
    private float moveRange = 0.005f;
    /// <summary>
    /// Angle in degrees that one rotate button press turns the target. RotateTarget uses ten times
    /// this value.
    /// </summary>
    [SerializeField]
    private float rotateRange = 3.0f;

    void Awake()
    {
    }

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        // The view-mode buttons are optional references, so they are null-checked. The panels
        // after them must be assigned, because they are used without a check.
        if (goButtonEnableViewMode != null)
        {
            goButtonEnableViewMode.SetActive(true);
        }
        if (goButtonDisableViewMode != null)
        {
            goButtonDisableViewMode.SetActive(false);
        }
        goPanelNormalMode.SetActive(true);
        goPanelViewMode.SetActive(false);
        goItemGroup.SetActive(true);
        goItemInfo.SetActive(true);
        goButtonColor.SetActive(false);

        // Any later Play*Sound call depends on this AudioSource existing on the same GameObject.
        this.audioSource = gameObject.GetComponent<AudioSource>();
        InitText();

        // Kind index 1 is the Hair slot in the fixed kind order, so the screen starts on the hair
        // list with its first item.
        m_nowKindIndex = 1;
        m_nowItemIndex = 0;
        m_initItemIndex = 0;

        // Looks up the catalogue and the operator by scene object name. The lookup fails if either
        // object is missing or renamed.
        m_equipItemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
        m_eqItemOpe = GameObject.Find("GameManager").GetComponent<EquipItemOperator>();
        m_pickupColor = GetComponent<PickupColor>();
        m_menuCtrl = GetComponent<MenuController>();
        m_objSwipeCtrl = GetComponent<ObjectSwipeController>();
        m_targeting = characterGameObject.GetComponent<EvroRex.Targeting>();

        // Init runs before LoadAllNowEquip or any GetItems* call, because later handlers assume
        // the catalogue is filled.
        m_equipItemDic.Init();

        m_LookAtCtrl.Init();

        textHasMoneyUnit.text = "money";
        imageLock.SetActive(false);
        goButtonBuy.SetActive(false);
        goButtonColor.SetActive(true);

        // The hair colour picker is pointed at the first hair item. ItemEquip repeats this after
        // every equip so the picker follows the current hair.
        m_pickupColor.SetChangeHairColor(m_equipItemDic.GetItemsHair()[0]);
    }

    void Update()
    {
        // Refreshes the money display every frame with thousands separators, so 1234567 is shown
        // as "1,234,567".
        textHasMoney.text = StatusManager.GetMoney().ToString("#,##0");
    }

    /// <summary>
    /// Flips the item list and item info between shown and hidden. Equipped state is reloaded first
    /// so that any previewed item is replaced by what is actually equipped.
    /// </summary>
    public void ToggleViewMode()
    {
        // 最初に装着状況に合わせた反映を行う
        m_equipItemDic.LoadAllNowEquip();
        goItemGroup.SetActive(!goItemGroup.activeSelf);
        goItemInfo.SetActive(!goItemInfo.activeSelf);
        // Lock-on reversal follows the list's new state. It is true while the list is visible and
        // false once it is hidden.
        m_targeting.isLockOnReverse = goItemGroup.activeSelf;
        goButtonColor.SetActive(false);
        gobuttonMove.SetActive(false);
        imageLock.SetActive(false);
    }

    /// <summary>
    /// Switches to the view panel and hides every item-editing control. DisableViewMode switches
    /// back.
    /// </summary>
    public void EnableViewMode()
    {
        goPanelNormalMode.SetActive(false);
        goPanelViewMode.SetActive(true);
        goButtonEnableViewMode.SetActive(false);
        goButtonDisableViewMode.SetActive(true);
        goItemGroup.SetActive(false);
        goItemInfo.SetActive(false);
        m_targeting.isLockOnReverse = false;
        goButtonColor.SetActive(false);
        gobuttonMove.SetActive(false);
        imageLock.SetActive(false);
    }

    /// <summary>
    /// Restores the normal panel. The colour, move and lock controls hidden by EnableViewMode stay
    /// hidden until an item is shown again.
    /// </summary>
    public void DisableViewMode()
    {
        goPanelNormalMode.SetActive(true);
        goPanelViewMode.SetActive(false);
        goButtonEnableViewMode.SetActive(true);
        goButtonDisableViewMode.SetActive(false);
        goItemGroup.SetActive(true);
        goItemInfo.SetActive(true);
        m_targeting.isLockOnReverse = true;
    }

    /// <summary>
    /// 0 turns eye look-at on toward the random target, 1 toward the object that stands for the
    /// viewer, and 2 turns it off. Any other value does nothing.
    /// </summary>
    public void OnValueChangedLookAt(int result)
    {
        switch (result)
        {
            case 0:
                {
                    m_LookAtCtrl.LookAtON_Eye();
                    m_LookAtCtrl.LookAtEye(m_objLookAtRandom.transform);
                }
                break;
            case 1:
                {
                    m_LookAtCtrl.LookAtON_Eye();
                    m_LookAtCtrl.LookAtEye(m_objLookAtMe.transform);
                }
                break;
            case 2:
                {
                    m_LookAtCtrl.LookAtOFF_Eye();
                }
                break;
        }
    }

    /// <summary>
    /// Adds 100000 money and writes 50 to the "playerLevel" PlayerPrefs key.
    /// </summary>
    public void MoreMoney()
    {
        StatusManager.IncreaseMoney(100000);
        PlayerPrefs.SetInt("playerLevel", 50);
    }

    /// <summary>
    /// Each CheckAvailable_* method casts each configured enum value to int and compares it with
    /// the given ID. It returns true on the first match and false when none matches or the list is
    /// empty.
    /// </summary>
    public bool CheckAvailable_Onepiece(int itemId)
    {
        foreach (var itemParts in availableItemOnepiecesID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Hat(int itemId)
    {
        foreach (var itemParts in availableItemHatsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Upper(int itemId)
    {
        foreach (var itemParts in availableItemUppersID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Bottom(int itemId)
    {
        foreach (var itemParts in availableItemBottomsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Shoes(int itemId)
    {
        foreach (var itemParts in availableItemShoessID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_HandBag(int itemId)
    {
        foreach (var itemParts in availableItemHandBagsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Eyeware(int itemId)
    {
        foreach (var itemParts in availableItemEyeWaresID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_HairStyle(int itemId)
    {
        foreach (var itemParts in availableItemHairStylesID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    /// <summary>
    /// Reads availableItemHairsID, the front-hair list.
    /// </summary>
    public bool CheckAvailable_HairFront(int itemId)
    {
        foreach (var itemParts in availableItemHairsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_HairBack(int itemId)
    {
        foreach (var itemParts in availableItemHairBacksID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_EyeContact(int itemId)
    {
        foreach (var itemParts in availableItemEyeContactsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Eyebrow(int itemId)
    {
        foreach (var itemParts in availableItemEyebrowsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_EyeShadow(int itemId)
    {
        foreach (var itemParts in availableItemFaceEyeShadowsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_FaceLip(int itemId)
    {
        foreach (var itemParts in availableItemFaceLipsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_FaceMake(int itemId)
    {
        foreach (var itemParts in availableItemFacesID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_SkinBottom(int itemId)
    {
        foreach (var itemParts in availableItemSkinBottomsID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    public bool CheckAvailable_Accessory(int itemId)
    {
        foreach (var itemParts in availableItemAccessoriesID)
        {
            if (itemId == (int)itemParts) return true;
        }

        return false;
    }

    /// <summary>
    /// 現アイテム(の選んだマテリアル)の持つGameObjectのリストを取得する
    /// </summary>
    /// <returns></returns>
    public List<GameObject> GetSelectedItemGameObjects()
    {
        List<GameObject> selectedObjects = new List<GameObject>();
        // Indexes with the shared kind and item indices, so both must point at a valid item.
        foreach (KeyValuePair<string, Material> targetkv in GetNowKindItems(m_nowKindIndex)[m_nowItemIndex].DicItem_NameAndMaterial)
        {
            // ゲームオブジェクト以外のマテリアルの処理外し
            if (EquipItemDictionary.IsBodyObject(targetkv.Key) == true)
            {
                continue;
            }
            // 装着リストに入っているパーツ名からオブジェクトを探して取得し、装着する
            selectedObjects.Add(characterGameObject.FindDeep(targetkv.Key, true));
        }
        return selectedObjects;
    }

    /// <summary>
    /// 現在選択しているアイテムを取得する
    /// </summary>
    /// <returns></returns>
    public IItem GetSelectedItem()
    {
        return GetNowKindItems(m_nowKindIndex)[m_nowItemIndex];
    }

    /// <summary>
    /// Each Play*Sound helper plays its clip once at full volume. A clip left unassigned in the
    /// inspector makes the helper do nothing.
    /// </summary>
    private void PlaySelectKindSound()
    {
        if (soundSelectKind)
        {
            audioSource.PlayOneShot(soundSelectKind, 1.0f);
        }
    }
    private void PlaySelectItemSound()
    {
        if (soundSelectItem)
        {
            audioSource.PlayOneShot(soundSelectItem, 1.0f);
        }
    }
    private void PlayPurchaseSound()
    {
        if (soundPurchase)
        {
            audioSource.PlayOneShot(soundPurchase, 1.0f);
        }
    }
    private void PlayCannotPurchaseSound()
    {
        if (soundCannotPurchase)
        {
            audioSource.PlayOneShot(soundCannotPurchase, 1.0f);
        }
    }
    private void PlayCancelSound()
    {
        if (soundCancel)
        {
            audioSource.PlayOneShot(soundCancel, 1.0f);
        }
    }
    private void PlayEquipSound()
    {
        if (soundEquip)
        {
            audioSource.PlayOneShot(soundEquip, 1.0f);
        }
    }

    /// <summary>
    /// Clears the item text fields and labels the price line by rental mode and language. "[Price
    /// for Rental]" is used in rental mode and "[Price]" otherwise.
    /// </summary>
    private void InitText()
    {
        textItemKind.text = string.Empty;
        textItemName.text = string.Empty;
        textItemPrice.text = string.Empty;
        textInformation.text = string.Empty;
        textUnlockInformation.text = string.Empty;
        textButtonLabel.text = string.Empty;

        if (m_isRentalMode)
        {
            labelItemPrice.text = StatusManager.LangJpn() ? "[レンタル料金]" : "[Price for Rental]";
        }
        else
        {
            labelItemPrice.text = StatusManager.LangJpn() ? "[価格]" : "[Price]";
        }
        labelItemName.text = StatusManager.LangJpn() ? "[アイテム名]" : "[Item Name]";
    }

    /// <summary>
    /// Checks whether the item at itemIndex of a kind is in that kind's available list. The item's
    /// ItemID is cast to the kind's enum before the comparison. Kinds without a case, such as 12
    /// (FaceEyeShadow) and 13 (FaceLip), fall to the default branch and are checked against the
    /// front-hair list.
    /// </summary>
    private bool AvailableCheck(int nowKind, int itemIndex)
    {
        switch (nowKind)
        {
            case 0: //PartsTypes.Hat:
                foreach (var itemParts in availableItemHatsID)
                {
                    if (itemParts == (ItemID_Hat)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 1: //PartsTypes.Hair:
                foreach (var itemParts in availableItemHairsID)
                {
                    if (itemParts == (ItemID_HairFont)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 2: //PartsTypes.HairBack:
                foreach (var itemParts in availableItemHairBacksID)
                {
                    if (itemParts == (ItemID_HairBack)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 3: //PartsTypes.Upper:
                foreach (var itemParts in availableItemUppersID)
                {
                    if (itemParts == (ItemID_Upper)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 4: //PartsTypes.Bottom:
                foreach (var itemParts in availableItemBottomsID)
                {
                    if (itemParts == (ItemID_Bottom)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 5: //PartsTypes.Onepiece:
                foreach (var itemParts in availableItemOnepiecesID)
                {
                    if (itemParts == (ItemID_Onepiece)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 6: //PartsTypes.Shoes:
                foreach (var itemParts in availableItemShoessID)
                {
                    if (itemParts == (ItemID_Shoes)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 11: //PartsTypes.Face:
                foreach (var itemParts in availableItemFacesID)
                {
                    if (itemParts == (ItemID_FaceMake)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 14: //PartsTypes.Accessory:
                foreach (var itemParts in availableItemAccessoriesID)
                {
                    if (itemParts == (ItemID_Accessory)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 9: //PartsTypes.EyeContact:
                foreach (var itemParts in availableItemEyeContactsID)
                {
                    if (itemParts == (ItemID_EyeContact)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 7: //PartsTypes.EyeWare:
                foreach (var itemParts in availableItemEyeWaresID)
                {
                    if (itemParts == (ItemID_Eyeware)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 10: //PartsTypes.Eyebrow:
                foreach (var itemParts in availableItemEyebrowsID)
                {
                    if (itemParts == (ItemID_Eyebrow)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 8: //PartsTypes.HandBag:
                foreach (var itemParts in availableItemHandBagsID)
                {
                    if (itemParts == (ItemID_HandBag)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 15: //PartsTypes.SkinBottom:
                foreach (var itemParts in availableItemSkinBottomsID)
                {
                    if (itemParts == (ItemID_SkinBottom)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
            case 16: //PartsTypes.HairStyle:
                foreach (var itemParts in availableItemHairStylesID)
                {
                    if (itemParts == (ItemID_HairStyle)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;

            default:
                foreach (var itemParts in availableItemHairsID)
                {
                    if (itemParts == (ItemID_HairFont)GetNowKindItems(nowKind)[itemIndex].ItemID) return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Previews the item at itemIndex of the current kind. It fills the kind, name and status text,
    /// decides the move button, puts the item on the character with tryEquip true, and shows the
    /// lock image when the item is not unlocked.
    /// </summary>
    public void ShowItem(int itemIndex)
    {
        PlaySelectItemSound();

        m_nowItemIndex = itemIndex;

        textItemKind.text = GetKindName(GetNowKindItems(m_nowKindIndex)[itemIndex].PartsType);
        textItemName.text = GetItemName(m_nowKindIndex, itemIndex);

        // Runs before ItemEquip, so the status text reflects the item's flags as they were before
        // the preview.
        UpdateTextAboutItem(m_nowKindIndex, itemIndex);

        // レンタルモードの時はレンタル時のみ移動出来る
        // 通常モードの時は所持しているもののみ移動できる
        if (m_isRentalMode)
        {
            // In rental mode the move button needs the item to be rented (NowEquip) and movable.
            // In normal mode it also needs HasItem.
            gobuttonMove.SetActive(GetNowKindItems(m_nowKindIndex)[itemIndex].NowEquip && GetNowKindItems(m_nowKindIndex)[itemIndex].CanMove);
        }
        else
        {
            gobuttonMove.SetActive(GetNowKindItems(m_nowKindIndex)[itemIndex].HasItem && GetNowKindItems(m_nowKindIndex)[itemIndex].NowEquip && GetNowKindItems(m_nowKindIndex)[itemIndex].CanMove);
        }

        ItemEquip(m_nowKindIndex, itemIndex, true);

        imageLock.SetActive(!GetNowKindItems(m_nowKindIndex)[itemIndex].IsUnlock);
    }

    /// <summary>
    /// Shows only the kind and name of the item whose ItemID matches. Array.Find returns null when
    /// nothing matches, so the ID must exist in the current kind, or the next line throws. It uses
    /// ItemName, not the language-specific name.
    /// </summary>
    public void ShowItemByItemId(int itemId)
    {
        var foundItem = System.Array.Find(GetNowKindItems(m_nowKindIndex), item => item.ItemID == itemId);

        textItemKind.text = GetKindName(foundItem.PartsType);
        textItemName.text = foundItem.ItemName;
    }

    /// <summary>
    /// Picks the Japanese or English name by the current language setting.
    /// </summary>
    private string GetItemName(int nowKind, int itemIndex)
    {
        if (StatusManager.LangJpn())
        {
            return GetNowKindItems(nowKind)[itemIndex].ItemNameJapanese;
        }
        return GetNowKindItems(nowKind)[itemIndex].ItemNameEnglish;
    }

    /// <summary>
    /// Applies an item to the character. It stores the kind and item as current, reloads the saved
    /// equip state, settles conflicts between one-piece and top or bottom, hides other items of the
    /// same part, and equips the chosen one. With tryEquip true it is only a preview and NowEquip
    /// is left unchanged.
    /// </summary>
    private void ItemEquip(int nowKind, int itemIndex, bool tryEquip)
    {
        // 現在選択しているアイテムを記憶しておく
        m_nowKindIndex = nowKind;
        m_nowItemIndex = itemIndex;

        // 最初に装着状況に合わせた反映を行う
        m_equipItemDic.LoadAllNowEquip();

        // Kind indices 3 (Upper) and 4 (Bottom) cannot be worn with a one-piece. The one-piece is
        // hidden, its equip status is cleared, and the saved upper and bottom are reloaded so the
        // other half of the outfit comes back.
        if (nowKind == 3 || nowKind == 4)
        {
            m_equipItemDic.HideItemOnlySameParts(PartsTypes.Onepiece);
            m_equipItemDic.ClearTargetEquipStatus(GetAllItemOfParts(PartsTypes.Onepiece));

            m_equipItemDic.LoadNowEquipItem(GetAllItemOfParts(PartsTypes.Upper));
            m_equipItemDic.LoadNowEquipItem(GetAllItemOfParts(PartsTypes.Bottom));

            StatusManager.SetIsEquipOnepiece(false);
        }
        else if (nowKind == 5)
        {
            StatusManager.SetIsEquipOnepiece(true);
        }
        else if (nowKind == 8)
        {
            // Sets the handbag flag. Hide_HandBag clears it again.
            StatusManager.SetIsEquipHandBag(true);
        }

        // Hides the other items of the same part first, so that only the chosen item stays
        // visible.
        m_equipItemDic.HideItemOnlySameParts(GetNowKindItems(nowKind)[itemIndex].PartsType);
        GetNowKindItems(nowKind)[itemIndex].Equip();

        if (!m_isRentalMode)
        {
            // In normal mode an owned item is marked as worn only when tryEquip is false, which
            // separates a real equip from a preview.
            if (GetNowKindItems(m_nowKindIndex)[m_nowItemIndex].HasItem && !tryEquip)
            {
                GetNowKindItems(m_nowKindIndex)[m_nowItemIndex].NowEquip = true;
            }
        }

        // Equipping can change the hair, so the colour picker is re-pointed at the first hair
        // item.
        m_pickupColor.SetChangeHairColor(m_equipItemDic.GetItemsHair()[0]);
    }

    /// <summary>
    /// Maps a part type straight to its catalogue array without going through availableKinds.
    /// FaceEyeShadow, FaceLip and any other unlisted type fall to the default and get the hair
    /// items.
    /// </summary>
    private IItem[] GetAllItemOfParts(PartsTypes parts)
    {
        switch (parts)
        {
            case PartsTypes.Hat: return m_equipItemDic.GetItemsCap();
            case PartsTypes.Hair: return m_equipItemDic.GetItemsHair();
            case PartsTypes.HairBack: return m_equipItemDic.GetItemsHairBack();
            case PartsTypes.Upper: return m_equipItemDic.GetItemsUpper();
            case PartsTypes.Bottom: return m_equipItemDic.GetItemsBottom();
            case PartsTypes.Shoes: return m_equipItemDic.GetItemsShoes();
            case PartsTypes.Onepiece: return m_equipItemDic.GetItemsOnepiece();
            case PartsTypes.EyeWare: return m_equipItemDic.GetItemsEyeWare();
            case PartsTypes.HandBag: return m_equipItemDic.GetItemsHandBag();
            case PartsTypes.EyeContact: return m_equipItemDic.GetItemsEyeContact();
            case PartsTypes.Eyebrow: return m_equipItemDic.GetItemsEyebrow();
            case PartsTypes.Face: return m_equipItemDic.GetItemsFaces();
            case PartsTypes.Accessory: return m_equipItemDic.GetItemsAccessory();
            case PartsTypes.SkinBottom: return m_equipItemDic.GetItemsSkinBottom();
            case PartsTypes.HairStyle: return m_equipItemDic.GetItemsHairStyle();
            default: return m_equipItemDic.GetItemsHair();
        }
    }

    /// <summary>
    /// Refreshes the status text of the current selection, using the same indices as ShowItem.
    /// </summary>
    public void UpdateItemInformation()
    {
        UpdateTextAboutItem(m_nowKindIndex, m_nowItemIndex);
    }

    /// <summary>
    /// The message depends only on the language, not on which item is asked about.
    /// </summary>
    private string GetUnLockMessage(int nowKind, int itemIndex)
    {
        if (StatusManager.LangJpn())
        {
            return "ロックされています。";
        }
        else
        {
            return "Locked";
        }
    }

    /// <summary>
    /// Fills the status text and the buy button for one item. The checks run in this order: a
    /// locked item shows the price and hides the button; in rental mode a rented item shows "-" and
    /// an unrented one shows the price; an owned item shows "-" with the Equip label and, if
    /// movable, records the move target; anything else is for sale. Because locking is checked
    /// first, a locked item never shows a buy button, in any mode.
    /// </summary>
    private void UpdateTextAboutItem(int nowKind, int itemIndex)
    {
        if (!GetNowKindItems(nowKind)[itemIndex].IsUnlock)
        {
            textUnlockInformation.text = GetUnLockMessage(nowKind, itemIndex);
            // The unlock line and the information line can differ in English ("Locked" against
            // "Not Unlock."), while the Japanese text is the same for both.
            textInformation.text = StatusManager.LangJpn() ? "ロックされています。" : "Not Unlock.";
            textItemPrice.text = GetNowKindItems(nowKind)[itemIndex].ItemPrice.ToString("#,##0");
            goButtonBuy.SetActive(false);
        }
        else if (m_isRentalMode)
        {
            if (GetNowKindItems(nowKind)[itemIndex].NowEquip)
            {
                if (StatusManager.LangJpn())
                {
                    textUnlockInformation.text = "レンタル中";
                }
                else
                {
                    textUnlockInformation.text = "Already You borrowed.";
                }
                if (StatusManager.LangJpn())
                {
                    textInformation.text = "レンタル中です。";
                    textButtonLabel.text = "レンタル中";
                }
                else
                {
                    textInformation.text = "Already You borrowed.";
                    // In English the button label is empty for a rented item, while Japanese shows
                    // a label. The button itself is hidden in both cases.
                    textButtonLabel.text = string.Empty;
                }
                textItemPrice.text = "-";
                goButtonBuy.SetActive(false);
            }
            else
            {
                if (StatusManager.LangJpn())
                {
                    textUnlockInformation.text = "レンタル可能";
                }
                else
                {
                    textUnlockInformation.text = "You can borrow it.";
                }
                if (StatusManager.LangJpn())
                {
                    textInformation.text = "レンタルしますか？";
                    textButtonLabel.text = "レンタル";
                }
                else
                {
                    textInformation.text = "Borrow this item?";
                    textButtonLabel.text = "Borrow";
                }
                textItemPrice.text = GetNowKindItems(nowKind)[itemIndex].ItemPrice.ToString("#,##0");
                goButtonBuy.SetActive(true);
            }
        }
        else if (GetNowKindItems(nowKind)[itemIndex].HasItem)
        {
            if (StatusManager.LangJpn())
            {
                textUnlockInformation.text = "アンロック済";
            }
            else
            {
                textUnlockInformation.text = "You were unlocked.";
            }

            if (GetNowKindItems(nowKind)[itemIndex].CanMove)
            {
                if (StatusManager.LangJpn())
                {
                    textInformation.text = "このアイテムは装着後に、装着位置を移動させることが出来ます。";
                    textButtonLabel.text = "着用";
                }
                else
                {
                    textInformation.text = "You can move this item.";
                    textButtonLabel.text = "Equip";
                }
                // Records the move target as soon as an owned movable item is shown, so the first
                // object of the item must exist (GetItemMoveReady indexes element 0).
                GetItemMoveReady();
            }
            else
            {
                if (StatusManager.LangJpn())
                {
                    textInformation.text = "所持しています。";
                    textButtonLabel.text = "着用";
                }
                else
                {
                    textInformation.text = "Already You have.";
                    textButtonLabel.text = "Equip";
                }
            }
            textItemPrice.text = "-";
            // The button stays active for owned items because PurchaseOrEquipItem equips an owned
            // item instead of buying it.
            goButtonBuy.SetActive(true);
        }
        else
        {
            if (StatusManager.LangJpn())
            {
                textUnlockInformation.text = "購入可能";
            }
            else
            {
                textUnlockInformation.text = "Now on sale";
            }

            if (StatusManager.LangJpn())
            {
                textInformation.text = "購入しますか？";
                textButtonLabel.text = "購入";
            }
            else
            {
                textInformation.text = "Buy this item?";
                textButtonLabel.text = "Buy";
            }
            textItemPrice.text = GetNowKindItems(nowKind)[itemIndex].ItemPrice.ToString("#,##0");
            goButtonBuy.SetActive(true);
        }
    }

    /// <summary>
    /// Turns a kind index into its item array by reading availableKinds[nowKind], so the index must
    /// be within that array. An unlisted kind only logs "予期せぬKind" and returns null, and every
    /// caller indexes the result directly.
    /// </summary>
    private IItem[] GetNowKindItems(int nowKind)
    {
        switch (availableKinds[nowKind])
        {
            case PartsTypes.Hat:
                return m_equipItemDic.GetItemsCap();
            case PartsTypes.Hair:
                return m_equipItemDic.GetItemsHair();
            case PartsTypes.HairBack:
                return m_equipItemDic.GetItemsHairBack();
            case PartsTypes.Upper:
                return m_equipItemDic.GetItemsUpper();
            case PartsTypes.Bottom:
                return m_equipItemDic.GetItemsBottom();
            case PartsTypes.Onepiece:
                return m_equipItemDic.GetItemsOnepiece();
            case PartsTypes.Shoes:
                return m_equipItemDic.GetItemsShoes();
            case PartsTypes.EyeWare:
                return m_equipItemDic.GetItemsEyeWare();
            case PartsTypes.HandBag:
                return m_equipItemDic.GetItemsHandBag();
            case PartsTypes.EyeContact:
                return m_equipItemDic.GetItemsEyeContact();
            case PartsTypes.Eyebrow:
                return m_equipItemDic.GetItemsEyebrow();
            case PartsTypes.Face:
                return m_equipItemDic.GetItemsFaces();
            case PartsTypes.FaceEyeShadow:
                return m_equipItemDic.GetItemsFaceShadows();
            case PartsTypes.FaceLip:
                return m_equipItemDic.GetItemsFaceLips();
            case PartsTypes.Accessory:
                return m_equipItemDic.GetItemsAccessory();
            case PartsTypes.SkinBottom:
                return m_equipItemDic.GetItemsSkinBottom();
            case PartsTypes.HairStyle:
                return m_equipItemDic.GetItemsHairStyle();

            default:
                Debug.Log("予期せぬKind");
                break;
        }

        return null;
    }

    /// <summary>
    /// Casts the part type's enum value to int and uses it as a kind index. This finds the right
    /// array only when each listed type's enum value equals its position in availableKinds.
    /// </summary>
    private void HideSelecteKindItem(PartsTypes k)
    {
        foreach (var item in GetNowKindItems((int)k))
        {
            item.Hide();
        }
    }

    /// <summary>
    /// Hides every item of the listed clothing and hair kinds. Face, eye, eyebrow, eye contact and
    /// accessory kinds are not in the list, so their items stay as they are.
    /// </summary>
    public void HideAllItem()
    {
        List<PartsTypes> kinds = new List<PartsTypes>
        {
            PartsTypes.Hat,
            PartsTypes.Hair,
            PartsTypes.HairBack,
            PartsTypes.Upper,
            PartsTypes.Bottom,
            PartsTypes.Onepiece,
            PartsTypes.Shoes,
            PartsTypes.EyeWare,
            PartsTypes.HandBag,
            PartsTypes.SkinBottom,
            PartsTypes.HairStyle
        };

        foreach (PartsTypes v in kinds)
        {
            HideSelecteKindItem(v);
        }
    }

    /// <summary>
    /// Each SelectKind_* handler follows the same steps: hide the move button, play the kind sound,
    /// reload the saved equip state so previews are dropped, label the kind, reset the item index
    /// to 0, set the fixed kind index, and hand that kind's items to the button manager. The kind
    /// index must be set before GetNowKindItems is called on the last line.
    /// </summary>
    public void SelectKind_Hat()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Hat);
        m_nowItemIndex = 0;
        m_nowKindIndex = 0;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_HairStyle()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.HairStyle);
        m_nowItemIndex = 0;
        // 16 must be HairStyle's position in availableKinds, and AvailableCheck and
        // ReSelectNowParts use the same number.
        m_nowKindIndex = 16;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Hair()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Hair);
        m_nowItemIndex = 0;
        m_nowKindIndex = 1;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_HairBack()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.HairBack);
        m_nowItemIndex = 0;
        m_nowKindIndex = 2;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_EyeContact()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.EyeContact);
        m_nowItemIndex = 0;
        m_nowKindIndex = 9;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Eyebrow()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Eyebrow);
        m_nowItemIndex = 0;
        m_nowKindIndex = 10;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Face()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Face);
        m_nowItemIndex = 0;
        m_nowKindIndex = 11;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_FaceEyeShadow()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.FaceEyeShadow);
        m_nowItemIndex = 0;
        // Kind indices 12 and 13 are reached only through these two handlers and GetNowKindItems.
        // AvailableCheck and GetAllItemOfParts have no case of their own for them.
        m_nowKindIndex = 12;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_FaceLip()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.FaceLip);
        m_nowItemIndex = 0;
        m_nowKindIndex = 13;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Upper()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Upper);
        m_nowKindIndex = 3;
        m_nowItemIndex = 0;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Bottom()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Bottom);
        m_nowKindIndex = 4;
        m_nowItemIndex = 0;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Onepiece()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Onepiece);
        m_nowKindIndex = 5;
        m_nowItemIndex = 0;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Shoes()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Shoes);
        m_nowKindIndex = 6;
        m_nowItemIndex = 0;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }
    /// <summary>
    /// Uses kind index 15, which AvailableCheck and ReSelectNowParts also map to SkinBottom.
    /// </summary>
    public void SelectKind_SkinBottom()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.SkinBottom);
        m_nowKindIndex = 15;
        m_nowItemIndex = 0;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_Accessory()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.Accessory);
        m_nowItemIndex = 0;
        m_nowKindIndex = 14;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_EyeWare()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.EyeWare);
        m_nowItemIndex = 0;
        m_nowKindIndex = 7;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    public void SelectKind_HandBag()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        textItemKind.text = GetKindName(PartsTypes.HandBag);
        m_nowItemIndex = 0;
        m_nowKindIndex = 8;
        equipBtnMgr.SetButtonToList(GetNowKindItems(m_nowKindIndex));
    }

    /// <summary>
    /// Each Hide_* handler takes off one part: it reloads the saved state, hides the visible items
    /// of that part type, and clears the equip status of every item in the matching kind index (0
    /// Hat, 7 EyeWare, 14 Accessory, 8 HandBag).
    /// </summary>
    public void Hide_Cap()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        m_equipItemDic.HideItemOnlySameParts(PartsTypes.Hat);
        m_equipItemDic.ClearTargetEquipStatus(GetNowKindItems(0));
    }

    public void Hide_EyeWare()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        m_equipItemDic.HideItemOnlySameParts(PartsTypes.EyeWare);
        m_equipItemDic.ClearTargetEquipStatus(GetNowKindItems(7));
    }

    public void Hide_Accessory()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        m_equipItemDic.HideItemOnlySameParts(PartsTypes.Accessory);
        m_equipItemDic.ClearTargetEquipStatus(GetNowKindItems(14));
    }

    public void Hide_HandBag()
    {
        gobuttonMove.SetActive(false);
        PlaySelectKindSound();
        m_equipItemDic.LoadAllNowEquip();
        m_equipItemDic.HideItemOnlySameParts(PartsTypes.HandBag);
        m_equipItemDic.ClearTargetEquipStatus(GetNowKindItems(8));
        // Clears the handbag flag that ItemEquip sets when a handbag (kind 8) is equipped.
        StatusManager.SetIsEquipHandBag(false);
    }

    /// <summary>
    /// Re-runs the selection for the current kind to refresh its button list and equip state.
    /// </summary>
    private void ReSelectNowParts()
    {
        switch (m_nowKindIndex)
        {
            case 0:
                SelectKind_Hat();
                break;
            case 1:
                SelectKind_Hair();
                break;
            case 2:
                SelectKind_HairBack();
                break;
            case 10:
                SelectKind_Eyebrow();
                break;
            case 9:
                SelectKind_EyeContact();
                break;
            case 12:
                SelectKind_FaceEyeShadow();
                break;
            case 13:
                SelectKind_FaceLip();
                break;
            case 11:
                SelectKind_Face();
                break;
            case 3:
                SelectKind_Upper();
                break;
            case 4:
                SelectKind_Bottom();
                break;
            case 5:
                SelectKind_Onepiece();
                break;
            case 6:
                SelectKind_Shoes();
                break;
            case 7:
                SelectKind_EyeWare();
                break;

            case 15:
                SelectKind_SkinBottom();
                break;
            case 14:
                SelectKind_Accessory();
                break;
            case 8:
                SelectKind_HandBag();
                break;
            case 16:
                SelectKind_HairStyle();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs for the buy, rent or equip button. An item already owned (normal mode) or rented
    /// (rental mode) is marked worn and the list is rebuilt. Otherwise, if money allows, the item
    /// is paid for and flagged, and the method calls itself. If neither applies, the
    /// not-enough-money path runs.
    /// </summary>
    public void PurchaseOrEquipItem()
    {
        // すでに保有していたら装着する
        // レンタルモードのときはレンタル扱い状態で装着する
        if ((m_isRentalMode && GetSelectedItem().NowEquip) ||
                        (!m_isRentalMode && GetSelectedItem().HasItem))
        {
            Debug.Log(GetSelectedItem().ItemName + " を装着完了!");
            PlayEquipSound();
            if (StatusManager.LangJpn())
            {
                textInformation.text = "装着しました。";
            }
            else
            {
                textInformation.text = "Order was completed.";
            }
            // Sets NowEquip directly instead of going through ItemEquip, then ReSelectNowParts
            // reloads the equip state so the character shows it.
            GetSelectedItem().NowEquip = true;
            UpdateTextAboutItem(m_nowKindIndex, m_nowItemIndex);
            ReSelectNowParts();
            return;
        }

        // 所持していないアイテムお金が足りているのであれば購入する
        // レンタルモードのときはレンタル扱い状態で購入する
        if (CanPurchaseItem(m_nowKindIndex, m_nowItemIndex))
        {
            if (m_isRentalMode)
            {
                Debug.Log("レンタル完了");
                if (StatusManager.LangJpn())
                {
                    textInformation.text = "レンタルしました。";
                }
                else
                {
                    textInformation.text = "Borrow it.";
                }

                // Renting only sets NowEquip and leaves HasItem false. The rental price is charged
                // below, like a purchase.
                GetSelectedItem().NowEquip = true;
            }
            else
            {
                Debug.Log("購入完了");
                if (StatusManager.LangJpn())
                {
                    textInformation.text = "購入しました。";
                }
                else
                {
                    textInformation.text = "Bought it.";
                }

                GetSelectedItem().HasItem = true;
            }
            // Money is taken after the flag is set and before the recursive call. For example,
            // with 5,000 money and a price of 3,000, 2,000 is left.
            StatusManager.DecreaseMoney(GetSelectedItem().ItemPrice);
            PlayPurchaseSound();
            UpdateTextAboutItem(m_nowKindIndex, m_nowItemIndex);

            // 購入直後に装着する
            // レンタルモードのときも同様
            PurchaseOrEquipItem();
            return;
        }

        // ここまでの処理が進んでいない場合はお金が足りないので購入出来ない
        Debug.Log("購入不可");
        PlayCannotPurchaseSound();
        if (StatusManager.LangJpn())
        {
            textInformation.text = "moneyが足りません。";
        }
        else
        {
            textInformation.text = "money is Not enough.";
        }
    }

    /// <summary>
    /// Takes the first object that GetSelectedItemGameObjects returns as the move target and
    /// records its local position and rotation for MoveCancel. The item needs at least one non-body
    /// object, or the [0] index throws.
    /// </summary>
    private void GetItemMoveReady()
    {
        moveTarget = GetSelectedItemGameObjects().ToArray()[0];
        m_beforePos = GetSelectedItemGameObjects().ToArray()[0].transform.localPosition;
        m_beforeRot = GetSelectedItemGameObjects().ToArray()[0].transform.localRotation;
    }

    /// <summary>
    /// Saves the edited local pose on the selected item as its custom position and rotation.
    /// moveTarget must still belong to the selected item.
    /// </summary>
    private void ConfirmPosition()
    {
        GetSelectedItem().CustomItemPosition = moveTarget.transform.localPosition;
        GetSelectedItem().CustomItemRotation = moveTarget.transform.localRotation;
    }

    /// <summary>
    /// Restores the pose recorded by the last GetItemMoveReady. It does nothing when no target has
    /// been recorded yet.
    /// </summary>
    private void ResetPosition()
    {
        if (moveTarget != null)
        {
            moveTarget.transform.localPosition = m_beforePos;
        }
        if (moveTarget != null)
        {
            moveTarget.transform.localRotation = m_beforeRot;
        }
    }

    /// <summary>
    /// Puts the target back at the item's default local pose, copied component by component, and
    /// updates the working copies. Nothing is saved on the item until MoveConfirm runs.
    /// </summary>
    public void ResetDefaultPosition()
    {
        moveTarget.transform.localPosition = new Vector3(
            GetSelectedItem().DefaultItemPosition.x,
            GetSelectedItem().DefaultItemPosition.y,
            GetSelectedItem().DefaultItemPosition.z);
        moveTarget.transform.localRotation = new Quaternion(
            GetSelectedItem().DefaultItemRotation.x,
            GetSelectedItem().DefaultItemRotation.y,
            GetSelectedItem().DefaultItemRotation.z,
            GetSelectedItem().DefaultItemRotation.w);

        SetWorkCustomPosition(moveTarget.transform.localPosition);
        SetWorkCustomRotation(moveTarget.transform.localRotation);
    }

    /// <summary>
    /// Records a fresh pose snapshot on each entry, so MoveCancel goes back to the pose at the
    /// moment this mode was opened, not the pose before any editing.
    /// </summary>
    public void ModeMovePosition()
    {
        GetItemMoveReady();
        textMode.text = StatusManager.LangJpn() ? "[移動モード]" : "[Mode Move]";
        panelPosition.SetActive(true);
        panelRotate.SetActive(false);
        buttonReset.SetActive(true);
    }

    public void ModeMoveRotate()
    {
        GetItemMoveReady();
        textMode.text = StatusManager.LangJpn() ? "[回転モード]" : "[Mode Rotate]";
        panelPosition.SetActive(false);
        panelRotate.SetActive(true);
        buttonReset.SetActive(true);
    }

    /// <summary>
    /// Leaves both panels and the reset button hidden and writes the mode and button labels in the
    /// current language. The button labels are optional references.
    /// </summary>
    public void ModeNothing()
    {
        if (labelButtonPosition != null)
        {
            labelButtonPosition.text = StatusManager.LangJpn() ? "位置" : "Position";
        }
        if (labelButtonRotate != null)
        {
            labelButtonRotate.text = StatusManager.LangJpn() ? "角度" : "Angle";
        }
        textMode.text = StatusManager.LangJpn() ? "モードを選択" : "Mode Select";
        panelPosition.SetActive(false);
        panelRotate.SetActive(false);
        buttonReset.SetActive(false);
    }

    /// <summary>
    /// Stores the pose on the item, then asks m_menuCtrl to close the move controller. MoveCancel
    /// restores the snapshot instead.
    /// </summary>
    public void MoveConfirm()
    {
        ConfirmPosition();
        m_menuCtrl.CloseMoveController();
    }

    public void MoveCancel()
    {
        ResetPosition();
        m_menuCtrl.CloseMoveController();
    }

    /// <summary>
    /// MoveUp and MoveDown change the local z by moveRange, MoveLeft adds to x and MoveRight
    /// subtracts, and MoveFront subtracts from y while MoveBack adds. All of these are in the
    /// parent's local space.
    /// </summary>
    public void MoveUp()
    {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z + moveRange);
        SetWorkCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveDown()
    {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z - moveRange);
        SetWorkCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveLeft()
    {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x + moveRange, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z);
        SetWorkCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveRight()
    {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x - moveRange, moveTarget.transform.localPosition.y, moveTarget.transform.localPosition.z);
        SetWorkCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveFront()
    {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y - moveRange, moveTarget.transform.localPosition.z);
        SetWorkCustomPosition(moveTarget.transform.localPosition);
    }

    public void MoveBack()
    {
        moveTarget.transform.localPosition = new Vector3(moveTarget.transform.localPosition.x, moveTarget.transform.localPosition.y + moveRange, moveTarget.transform.localPosition.z);
        SetWorkCustomPosition(moveTarget.transform.localPosition);
    }

    public void RotateUp()
    {
        // Transform.Rotate with one Vector3 turns by Euler degrees in the object's own space. The
        // two-argument Vector3 leaves z at 0, so this turns -rotateRange degrees about local x.
        moveTarget.transform.Rotate(new Vector3(rotateRange * -1f, 0.0f));
        SetWorkCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateDown()
    {
        moveTarget.transform.Rotate(new Vector3(rotateRange, 0.0f));
        SetWorkCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateLeft()
    {
        // Turns rotateRange degrees about local y. RotateRight turns the opposite way.
        moveTarget.transform.Rotate(new Vector3(0.0f, rotateRange));
        SetWorkCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateRight()
    {
        moveTarget.transform.Rotate(new Vector3(0.0f, rotateRange * -1f));
        SetWorkCustomRotation(moveTarget.transform.localRotation);
    }

    public void RotateTarget()
    {
        // Turns ten steps at once about local y. With the default 3.0 that is -30 degrees.
        moveTarget.transform.Rotate(new Vector3(0.0f, rotateRange * -10f));
        SetWorkCustomRotation(moveTarget.transform.localRotation);
    }

    private void SetWorkCustomPosition(Vector3 pos)
    {
        m_movePosWork = pos;
    }

    private void SetWorkCustomRotation(Quaternion rot)
    {
        m_moveRotWork = rot;
    }

    /// <summary>
    /// True when the price is at or below the current money, so a price of 3,000 passes with
    /// exactly 3,000 money.
    /// </summary>
    private bool CanPurchaseItem(int nowKind, int itemIndex)
    {
        return GetNowKindItems(nowKind)[itemIndex].ItemPrice <= StatusManager.GetMoney();
    }

    /// <summary>
    /// Wraps a kind index that has run past the end back to 0. For example, with 17 kinds, 17
    /// becomes 0 and 5 stays 5. Negative values are kept.
    /// </summary>
    private void KindIndexIncreaseCheck(int nowKind)
    {
        m_nowKindIndex = availableKinds.Length - 1 < nowKind ? 0 : nowKind;
    }

    /// <summary>
    /// Wraps the current item index to 0 once it passes the last item. With 4 items, index 4
    /// becomes 0.
    /// </summary>
    private void ItemIndexIncreaseCheck(int nowKind)
    {
        m_nowItemIndex = GetNowKindItems(nowKind).Length - 1 < m_nowItemIndex ? 0 : m_nowItemIndex;
    }

    /// <summary>
    /// Wraps a negative item index to the last item. With 4 items, -1 becomes 3.
    /// </summary>
    private void ItemIndexDecreaseCheck(int nowKind)
    {
        m_nowItemIndex = (m_nowItemIndex < 0) ? GetNowKindItems(nowKind).Length - 1 : m_nowItemIndex;
    }
}
