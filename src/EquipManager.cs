/*
 * Keeps owned costumes, the equipped item for each part and a first launch marker in PlayerPrefs,
 * stored as integers 1 or 0. SetEquip records the item for each part and also sets flags for
 * whether a one-piece, cap or eyewear is worn. The Is methods read those flags back, and the
 * OutEquip methods clear the cap and eyewear flags.
 */
using UnityEngine;

public class EquipManager : MonoBehaviour {
    private const string Key_FirstLaunch = "FirstLaunch";
    private const string Key_Item = "Item_";
    private const string Key_Equip = "Equip_";
    private const string Key_Now_Equip_Onpiece = Key_Equip + "Now_Onpiece";
    private const string Key_Now_Equip_Cap = Key_Equip + "Now_Cap";
    private const string Key_Now_Equip_EyeWear = Key_Equip + "Now_EyeWear";
    private const int On = 1;
    private const int Off = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 衣装を所持しているかを返します
    /// </summary>
    /// <param name = "itemId"></param>
    public bool HasItem(int itemId) {
        // Reads a key such as "Item_5". GetInt returns 0 for a key that was never written, so an
        // item never obtained reads as not owned.
        if (replaceNull(PlayerPrefs.GetInt(Key_Item + itemId.ToString())) == On) {
            return true;
        }
        return false;
    }

    private int replaceNull(object obj) {
        return obj == null ? Off : (int)obj;
    }

    /// <summary>
    /// 衣装を入手します
    /// </summary>
    /// <param name = "itemId"></param>
    public void GetItem(int itemId) {
        PlayerPrefs.SetInt(Key_Item + itemId.ToString(), On);
    }

    /// <summary>
    /// 衣装の装備したのを記録
    /// </summary>
    /// <param name = "partsType"></param>
    /// <param name = "itemId"></param>
    public void SetEquip(EquipItemManager.PartsTypes partsType, int itemId) {
        // 上下セットのワンピースの判定用
        if (partsType == EquipItemManager.PartsTypes.Onepiece) {
            PlayerPrefs.SetInt(Key_Now_Equip_Onpiece, On);
        } else if (partsType == EquipItemManager.PartsTypes.Upper || partsType == EquipItemManager.PartsTypes.Bottom) {
            // Equipping Upper or Bottom clears the one-piece flag; any other part leaves it as it
            // was.
            PlayerPrefs.SetInt(Key_Now_Equip_Onpiece, Off);
        }

        // 帽子装備中かの判定用
        if (partsType == EquipItemManager.PartsTypes.Hat) {
            // This flag is set only here and stays On until OutEquipCap is called; the eyewear
            // flag likewise stays On until OutEquipEyeWear.
            PlayerPrefs.SetInt(Key_Now_Equip_Cap, On);
        }

        // アイウェア装備中かの判定用
        if (partsType == EquipItemManager.PartsTypes.Accessory) {
            PlayerPrefs.SetInt(Key_Now_Equip_EyeWear, On);
        }

        Debug.Log("Key_Equip:" + Key_Equip + partsType.ToString() + ":" + itemId);
        // Stores the item id under "Equip_" plus the enum name, for example "Equip_Hat", which
        // LoadEquipItemIndex reads back.
        PlayerPrefs.SetInt(Key_Equip + partsType.ToString(), itemId);
    }

    public void OutEquipCap() {
        PlayerPrefs.SetInt(Key_Now_Equip_Cap, Off);
    }

    public void OutEquipEyeWear() {
        PlayerPrefs.SetInt(Key_Now_Equip_EyeWear, Off);
    }

    public bool IsEquipOnepiece() {
        if (replaceNull(PlayerPrefs.GetInt(Key_Now_Equip_Onpiece)) == On) {
            return true;
        }
        return false;
    }

    public bool IsEquipCap() {
        if (replaceNull(PlayerPrefs.GetInt(Key_Now_Equip_Cap)) == On) {
            return true;
        }
        return false;
    }

    public bool IsEquipEyeWear() {
        if (replaceNull(PlayerPrefs.GetInt(Key_Now_Equip_EyeWear)) == On) {
            return true;
        }
        return false;
    }

    public bool IsFirstLaunch() {
        // A fresh install has no such key, so GetInt gives 0 and this reports a first launch until
        // DoneFirstLaunch writes 1.
        if (PlayerPrefs.GetInt(Key_FirstLaunch) == Off) {
            return true;
        }
        return false;
    }

    public void DoneFirstLaunch() {
        PlayerPrefs.SetInt(Key_FirstLaunch, On);
    }

    /// <summary>
    /// 衣装の装備しているList参照を取る
    /// </summary>
    /// <returns>The item index.</returns>
    public int LoadEquipItemIndex(EquipItemManager.PartsTypes prt) {
        // Returns 0 for a part that was never equipped.
        return PlayerPrefs.GetInt(Key_Equip + prt.ToString());
    }
}
