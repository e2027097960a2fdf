/*
 * Rebuilds a container's children as one button per equip item, and decides which items to list
 * from the mode flags. In closet mode only unlocked, owned items appear. In shop mode every item
 * that the closet manager reports as available appears. Each button shows the item's icon, or its
 * name if there is no icon, plus one status mark. Clicking a button, and finishing a build that
 * listed the worn item, both pass an index into the items array to the closet manager's ShowItem.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class EquipItemButtonManager : MonoBehaviour {

	/// <summary>
	/// When true, locked items are still listed with a lock mark, and availability is checked per
	/// part type.
	/// </summary>
	public bool isShop;

	/// <summary>
	/// Only matters in shop mode, where it stops the owned mark from being shown.
	/// </summary>
	public bool isSalon;

	/// <summary>
	/// The three marks share the button's ImageLockMark image, so only one can be visible at a
	/// time.
	/// </summary>
	public Sprite lockMark;
	public Sprite equipNowMark;
	public Sprite havingMark;

	[SerializeField]
	ClosetManager m_closetMgr;

	[SerializeField]
	GameObject list;
	[SerializeField]
	GameObject listButtonPrefab;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SetButtonToList(EquipItemDictionary.IItem[] items)
	{
		DoSetButtonToList(items);
	}

	void DoSetButtonToList(EquipItemDictionary.IItem[] items)
	{
		// initialize child items
		foreach(Transform child in list.transform) {
			// Unity's Destroy is deferred to the end of the frame, so the old buttons still exist
			// under the list until then.
			GameObject.Destroy(child.gameObject);
		}
		// This stays an index into items, not a button position, because skipped items leave gaps.
		// If several items report NowEquip, the last one wins.
		int nowSelected = -1;//今着ているアイテムのインデックス
		for(int i= 0; i < items.Length; i++) {

			//解禁されていないならリストに表示しない
			//(着せ替え時)
			if (!isShop && !items[i].IsUnlock) continue;

			//所有していないならリストに表示しない
			//(着せ替え時)
			if (!isShop && !items[i].HasItem) continue;

			//着せ替えできるかどうか
			if (isShop && !CheckAvailable(items[i])) {
				// Locked items are not filtered out here, so they reach the lock-mark branch
				// below.
				continue;
			}

			//ボタンを生成
			GameObject _button = Instantiate(listButtonPrefab);
			// Passing false keeps the prefab's local layout instead of preserving its world
			// position.
			_button.transform.SetParent(list.transform, false);

			if (items[i].Icon == null)
			{
				_button.transform.Find("Text").GetComponent<Text>().text = items[i].ItemName;
			}
			else
			{
				_button.transform.Find("Text").GetComponent<Text>().text = string.Empty;
				_button.GetComponent<Image>().sprite = items[i].Icon;
			}

			//ボタンに鍵マーク表示
			//(ショップ時)
			if (isShop && !items[i].IsUnlock) {
				_button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
				_button.transform.Find("ImageLockMark").GetComponent<Image>().sprite = lockMark;
			}

			//所持済みか、現在着ているかを表す印を表示
			else
			{
				_button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = false;

				//(ショップ時)
				if (isShop && !isSalon && items[i].HasItem) {
					_button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
					_button.transform.Find("ImageLockMark").GetComponent<Image>().sprite = havingMark;
				}

				//現在着ている
				if (items[i].NowEquip) {
					// This runs after the owned-mark step, so the equipped sprite replaces the
					// owned sprite.
					_button.transform.Find("ImageLockMark").GetComponent<Image>().enabled = true;
					_button.transform.Find("ImageLockMark").GetComponent<Image>().sprite = equipNowMark;
					nowSelected = i;
				}

				_button.transform.Find("TextUnlockLevel").GetComponent<Text>().text = string.Empty;
			}

			//ボタンに呼び出し関数を設定
			int n = i;
			_button.GetComponent<Button>().onClick.AddListener(() => OnClick_Item(n));

		}//items[] for
		// ShowItem is skipped when the equipped item was filtered out or none is worn.
		if (nowSelected != -1) m_closetMgr.ShowItem(nowSelected);

	}

	/// <summary>
	/// Routes the question to the closet manager by part type. Any type without a case returns
	/// false, which hides that item in shop mode.
	/// </summary>
	bool CheckAvailable(EquipItemDictionary.IItem itm)
	{
		switch (itm.PartsType)
		{
			case EquipItemManager.PartsTypes.Hat:
				return m_closetMgr.CheckAvailable_Hat(itm.ItemID);

			case EquipItemManager.PartsTypes.Upper:
				return m_closetMgr.CheckAvailable_Upper(itm.ItemID);

			case EquipItemManager.PartsTypes.Bottom:
				return m_closetMgr.CheckAvailable_Bottom(itm.ItemID);

			case EquipItemManager.PartsTypes.Onepiece:
				return m_closetMgr.CheckAvailable_Onepiece(itm.ItemID);

			case EquipItemManager.PartsTypes.Shoes:
				return m_closetMgr.CheckAvailable_Shoes(itm.ItemID);

			case EquipItemManager.PartsTypes.EyeWare:
				return m_closetMgr.CheckAvailable_Eyeware(itm.ItemID);

			case EquipItemManager.PartsTypes.HandBag:
				return m_closetMgr.CheckAvailable_HandBag(itm.ItemID);

			case EquipItemManager.PartsTypes.Hair:
				return m_closetMgr.CheckAvailable_HairFront(itm.ItemID);

			case EquipItemManager.PartsTypes.HairBack:
				return m_closetMgr.CheckAvailable_HairBack(itm.ItemID);

			case EquipItemManager.PartsTypes.EyeContact:
				return m_closetMgr.CheckAvailable_EyeContact(itm.ItemID);

			case EquipItemManager.PartsTypes.Eyebrow:
				return m_closetMgr.CheckAvailable_Eyebrow(itm.ItemID);

			case EquipItemManager.PartsTypes.FaceEyeShadow:
				return m_closetMgr.CheckAvailable_EyeShadow(itm.ItemID);

			case EquipItemManager.PartsTypes.FaceLip:
				return m_closetMgr.CheckAvailable_FaceLip(itm.ItemID);

			case EquipItemManager.PartsTypes.Face:
				return m_closetMgr.CheckAvailable_FaceMake(itm.ItemID);

			case EquipItemManager.PartsTypes.SkinBottom:
				return m_closetMgr.CheckAvailable_SkinBottom(itm.ItemID);

			case EquipItemManager.PartsTypes.HairStyle:
				return m_closetMgr.CheckAvailable_HairStyle(itm.ItemID);

			case EquipItemManager.PartsTypes.Accessory:
				return m_closetMgr.CheckAvailable_Accessory(itm.ItemID);
		}

		return false;
	}

	SortedList<int, EquipItemDictionary.IItem> sortItem(EquipItemDictionary.IItem[] itms)
	{
		SortedList<int, EquipItemDictionary.IItem> sltItm = new SortedList<int, EquipItemDictionary.IItem>();
		foreach (EquipItemDictionary.IItem itm in itms)
		{
			// The key is built by joining digits: unlock level 3 and ID 12 give "312", which
			// becomes 312. A duplicate key makes Add throw, and too many digits make int.Parse
			// throw.
			sltItm.Add(int.Parse(itm.ItemUnlockLevel.ToString() + itm.ItemID.ToString()), itm);
		}
		return sltItm;
	}

	/// <summary>
	/// The index refers to the array last passed to SetButtonToList.
	/// </summary>
	void OnClick_Item(int index)
	{
		m_closetMgr.ShowItem(index);
	}
}
