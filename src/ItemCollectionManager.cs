/*
 * Item collection screen: Start loads each category's item array from the item dictionary, shows
 * the overall unlock rate and opens the Hair category. Category buttons store the chosen array in
 * m_nowItems and draw one page of at most nine icon slots; the next and previous buttons move a
 * 1-based page index within that array while Update keeps the page label current. Tapping a
 * collection icon shows the item's name, marked when locked; a separate list builder makes one
 * prefab button per item whose tap equips it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Common;
using static EquipItemManager;
using static EquipItemDictionary;
using static Common.StatusManager;


public partial class ItemCollectionManager : MonoBehaviour
{
    [SerializeField]
    EquipItemDictionary m_equipItemDic;

    [SerializeField]
    Text m_textCategoryName;

    [SerializeField]
    Text m_textItemName;

    [SerializeField]
    Text m_labelCorrectionRate;

    [SerializeField]
    Text m_textCorrectionRate;

    [SerializeField]
    Text m_textPageNo;

    /// <summary>
    /// Needs at least nine entries, each with children named ImageItem, ImageLockMark and Text and
    /// a Button on the slot itself, because the drawing code finds them by name.
    /// </summary>
    [SerializeField]
    GameObject[] m_itemIcons;

    /// <summary>
    /// Parent for the buttons built in DoSetButtonToList; its existing children are destroyed on
    /// each rebuild.
    /// </summary>
    [SerializeField]
    GameObject list;

    [SerializeField]
    GameObject listButtonPrefab;

    public Sprite lockMark;
    public Sprite equipNowMark;
    public Sprite havingMark;

    [SerializeField]
    IItem[] items;

    ItemHat[] itemCaps;
    ItemHair[] itemHairs;
    ItemUpper[] itemUppers;
    ItemBottom[] itemBottoms;
    ItemOnepiece[] itemOnepieces;
    ItemShoes[] itemShoess;
    ItemSkinBottom[] itemSkinBottoms;
    ItemEyeContact[] itemEyeContacts;
    ItemEyeWare[] itemEyeWares;
    ItemEyebrow[] itemEyebrows;
    ItemFace[] itemFaces;
    ItemFaceEyeShadow[] itemFaceEyeShadows;
    ItemFaceLip[] itemFaceLips;
    ItemAccessory[] itemAccessories;
    ItemHandBag[] itemHandBags;

    /// <summary>
    /// 1-based page within m_nowItems; page n shows indices 9*(n-1) to 9*n-1.
    /// </summary>
    int m_pageIndex = 1;

    /// <summary>
    /// 一画面での最大アイテム表示数
    /// </summary>
    const int m_maxShowItemCount = 9;

    /// <summary>
    /// 現在のアイテム選択リスト
    /// </summary>
    IItem[] m_nowItems;

    Dictionary<PartsTypes, int> dicCollection;

    int m_allItemCount = 0;
    int m_havingItemCount = 0;

    private void Start()
    {
        // StatusManager.LangJpn selects the Japanese or English label.
        m_labelCorrectionRate.text = StatusManager.LangJpn() ? "[収集率]" : "[Collection Rate]"; 
        m_textCategoryName.text = string.Empty;
        m_textItemName.text     = string.Empty;
        m_textPageNo.text       = m_pageIndex.ToString();


        // InitCollection runs before SetItem reads the item arrays, and SetItem runs before
        // GetCollectionRate and the category selection, which both index those arrays.
        m_equipItemDic.InitCollection();

        SetItem();

        ClearItemIcon();

        // The "0.0%" format multiplies by 100, so 0.25 is shown as 25.0%.
        m_textCorrectionRate.text = GetCollectionRate().ToString("0.0%");


        SelectKind_Hair();
    }

    private void Update()
    {
        if (m_nowItems != null)
        {
            // The page count rounds up: 20 items give 20/9 = 2.22, so 3; an empty category gives
            // 0, which the label shows as 1.
            float maxPageNo = Mathf.CeilToInt( m_nowItems.Length / (float)m_maxShowItemCount );

            m_textPageNo.text = m_pageIndex.ToString() + " / " + ( maxPageNo <= 0 ? "1" : maxPageNo.ToString() );
        }
    }

    public void SelectNext()
    {
        // Uses the same rounded-up page count as Update, so with 20 items the index stops at 3;
        // the page is redrawn even when it did not change.
        if (m_pageIndex < Mathf.CeilToInt( m_nowItems.Length / (float)m_maxShowItemCount ))
        {
            m_pageIndex++;
        }

        ShowItemIcon(m_nowItems);
    }

    public void SelectPrevious()
    {
        if (1 < m_pageIndex)
        {
            m_pageIndex--;
        }

        ShowItemIcon(m_nowItems);
    }

    /// <summary>
    /// 収集率取得
    /// </summary>
    float GetCollectionRate()
    {
        // The counters are reset so repeated calls do not add up.
        m_allItemCount = 0;
        m_havingItemCount = 0;

        dicCollection = new Dictionary<EquipItemManager.PartsTypes, int>();

        List<IItem[]> itemlist = new List<IItem[]>();

        // Eight categories are counted; skin-bottom items, shown under Sox, are not part of the
        // rate. Each array must be non-null, or the Length read below throws.
        itemlist.Add(itemHairs);
        itemlist.Add(itemUppers);
        itemlist.Add(itemBottoms);
        itemlist.Add(itemOnepieces);
        itemlist.Add(itemShoess);
        itemlist.Add(itemEyeContacts);
        itemlist.Add(itemEyeWares);
        itemlist.Add(itemAccessories);

        for (int i = 0; i < itemlist.Count; i++)
        {
            for (int j = 0; j < itemlist[i].Length; j++)
            {
                m_allItemCount++;
                if (itemlist[i][j].IsUnlock) m_havingItemCount++;
            }
        }

        Debug.Log(m_havingItemCount + " / " + m_allItemCount);
        // E.g. 30 unlocked of 120 gives 0.25; with no items at all the float division 0/0 gives
        // NaN.
        return (float)m_havingItemCount / m_allItemCount;
    }

    void ShowItemIcon(IItem[] items)
    {
        ClearItemIcon();

        int btnIndex = 0;
        // Starts at the first index of the current page and stops after nine items or at the array
        // end; e.g. page 3 of 20 items fills slots 0 and 1 with items 18 and 19, and the other
        // slots stay hidden from ClearItemIcon.
        for (int i = m_maxShowItemCount * ( m_pageIndex - 1);  i < items.Length; i++)
        {
            if ( m_maxShowItemCount * m_pageIndex <= i)
            {
                break;
            }
            m_itemIcons[btnIndex].SetActive(true);
            m_itemIcons[btnIndex].transform.Find("ImageItem").GetComponent<Image>().sprite = items[i].Icon;
            m_itemIcons[btnIndex].transform.Find("ImageLockMark").GetComponent<Image>().sprite = lockMark;
            // The lock mark is shown only for items that are not unlocked.
            m_itemIcons[btnIndex].transform.Find("ImageLockMark").GetComponent<Image>().enabled = !items[i].IsUnlock;

            Debug.Log(items[i].ItemName + " [Rarerity]" + GetRarerityName(items[i].Rarerity));
            m_itemIcons[btnIndex].transform.Find("Text").GetComponent<Text>().text = GetRarerityName(items[i].Rarerity);

            // A per-iteration copy: a lambda capturing i would see the loop's final value when
            // tapped.
            int index = i;
            // タップ処理
            m_itemIcons[btnIndex].GetComponent<Button>().onClick.RemoveAllListeners();
            // Listeners from an earlier draw of this slot are removed just above, so each tap
            // fires one handler for the item now shown.
            m_itemIcons[btnIndex].GetComponent<Button>().onClick.AddListener(() => OnClick_CollectionItem(items[index]));
            btnIndex++;
        }
    }

    void ClearItemIcon()
    {
        // Leaves all nine slots inactive and without a sprite; a page then re-activates only the
        // slots it fills.
        for (int i = 0; i < m_maxShowItemCount; i++)
        {           
            m_itemIcons[i].SetActive(true);
            m_itemIcons[i].transform.Find("ImageItem").GetComponent<Image>().sprite = null;
            m_itemIcons[i].SetActive(false);
        }
    }

    void ResetItemInfo()
    {
        m_textItemName.text = string.Empty;
    }

    /// <summary>
    /// Resetting keeps a shorter category from opening past its end: from page 3 of 20 hairs, 5
    /// shoes would otherwise start at index 18 and show nothing.
    /// </summary>
    void ResetPageIndex()
    {
        m_pageIndex = 1;
    }

    // 髪
    public void SelectKind_Hair()
    {
        m_textCategoryName.text = "髪 -Hair-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemHairs;
        ShowItemIcon(itemHairs);
    }


    // 服
    public void SelectKind_Cloth()
    {
        m_textCategoryName.text = "衣装 -Cloth-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemOnepieces;
        ShowItemIcon(itemOnepieces);
    }
    // 服（上）
    public void SelectKind_ClothUpper()
    {
        m_textCategoryName.text = "衣装(上) -Upper-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemUppers;
        ShowItemIcon(itemUppers);
    }
    // 服（下）
    public void SelectKind_ClothBottom()
    {
        m_textCategoryName.text = "衣装(下) -Bottoms-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemBottoms;
        ShowItemIcon(itemBottoms);
    }

    //　靴
    public void SelectKind_Shoes ()
    {
        m_textCategoryName.text = "靴 -Shoes-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemShoess;
        ShowItemIcon(itemShoess);
    }

    // 靴下
    public void SelectKind_Sox()
    {
        m_textCategoryName.text = "靴下 -Sox-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemSkinBottoms;
        ShowItemIcon(itemSkinBottoms);
    }


    public void SelectKind_EyeContact()
    {
        m_textCategoryName.text = "目 -Eye-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemEyeContacts;
        ShowItemIcon(itemEyeContacts);
    }

    // メガネ
    public void SelectKind_EyeWear()
    {
        m_textCategoryName.text = "アイウェア -Eyewear-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemEyeWares;
        ShowItemIcon(itemEyeWares);
    }

    // アクセサリー
    public void SelectKind_Accessory()
    {
        m_textCategoryName.text = "装飾品 -Accessory-";
        ResetItemInfo();
        ResetPageIndex();
        m_nowItems = itemAccessories;
        ShowItemIcon(itemAccessories);
    }

    private void SetButtonToList(IItem[] items)
    {
        DoSetButtonToList(items);
    }


    /// <summary>
    /// アイテムリストから値を取得
    /// </summary>
    void SetItem()
    {
        itemHairs = m_equipItemDic.GetItemsHair();
        itemUppers = m_equipItemDic.GetItemsUpper();
        itemBottoms = m_equipItemDic.GetItemsBottom();
        itemOnepieces = m_equipItemDic.GetItemsOnepiece();
        itemShoess = m_equipItemDic.GetItemsShoes();
        itemSkinBottoms = m_equipItemDic.GetItemsSkinBottom();
        itemEyeContacts = m_equipItemDic.GetItemsEyeContact();
        itemEyeWares = m_equipItemDic.GetItemsEyeWare();
        itemAccessories = m_equipItemDic.GetItemsAccessory();
    }


    void DoSetButtonToList(IItem[] items)
    {
        // Destroy takes effect at the end of the frame, so removing children while iterating the
        // parent is allowed, but the old buttons still exist until then.
        foreach (Transform item in list.transform)
        {
            Destroy(item.gameObject);
        }

        for (int i = 0; i < items.Length; i++)
        {
            GameObject button = Instantiate(listButtonPrefab);
            // Passing false keeps the prefab's local layout values instead of preserving its world
            // position.
            button.transform.SetParent(list.transform, false);

            if (items[i].Icon == null)
            {
                button.transform.Find("Text").GetComponent<Text>().text = items[i].ItemName;
            }
            else
            {
                button.transform.Find("Text").GetComponent<Text>().text = string.Empty;
                button.transform.Find("ImageItem").GetComponent<Image>().sprite = items[i].Icon;
            }

            if (!items[i].IsUnlock)
            {
                button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
                button.transform.Find("ImageLockMark").GetComponent<Image>().sprite = lockMark;
            }
            else
            {
                // For unlocked items the mark starts hidden, then shows the having mark, and the
                // equip mark replaces it when the item is equipped, so equipped wins.
                button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = false;

                if (items[i].HasItem)
                {
                    button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
                    button.transform.Find("ImageLockMark").GetComponent<Image>().sprite = havingMark;
                }

                if (items[i].NowEquip)
                {
                    button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
                    button.transform.Find("ImageLockMark").GetComponent<Image>().sprite = equipNowMark;
                }

                // The unlock-level text is cleared only for unlocked items; locked ones keep the
                // prefab's text.
                button.transform.Find("TextUnlockLevel").GetComponent<Text>().text = string.Empty;
            }

            int index = i;
            // タップ処理
            button.GetComponent<Button>().onClick.AddListener(() => OnClick_Item(items[index]));
        }
    }


    //　装備ボタンのタップ処理
    void OnClick_Item(IItem item)
    {
        Debug.Log("[OnClick] " + item.ItemName);
        m_textItemName.text = item.ItemName;
        // Hides items of the same parts type before equipping this one and flagging it as
        // equipped.
        m_equipItemDic.HideItemOnlySameParts(item.PartsType);
        item.Equip();
        item.NowEquip = true;
    }


    //　コレクションアイテムのタップ処理
    void OnClick_CollectionItem(IItem item)
    {
        Debug.Log("[OnClick_CollectionItem] " + item.ItemName);
        m_textItemName.text = item.ItemName;

        if (!item.IsUnlock)
        {
            m_textItemName.text = "[LOCK] " + m_textItemName.text;
        }
    }

}
