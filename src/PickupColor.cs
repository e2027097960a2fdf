/*
 * Recolors a character's renderers and, in hair mode, the color stored on every hair item from the
 * EquipItemDictionary. One of the two Set methods first gathers the target renderers, and
 * assigning changeColor then paints them. DoneChangeHairColor keeps the current hair color as the
 * baseline, and ResetHairColor restores that baseline to the hair items.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// キャラクター着色処理
/// </summary>
public partial class PickupColor : MonoBehaviour {

    private EquipItemDictionary.IItem m_item;
    private EquipItemDictionary.ItemHair[] m_itemHairs;
    private EquipItemDictionary.ItemHairBack[] m_itemHairBacks;
    private List<string> m_listHairName;

    // 色変更対象のレンダラーまとめ
    private List<Renderer> m_listRenderers = new List<Renderer>();
    private Renderer[] m_renderers;

    /// <summary>
    /// Baseline hair color, taken from the first hair item in Start and updated by
    /// DoneChangeHairColor.
    /// </summary>
    public Color beforeChangeHairColor;
    private bool m_nowHairColorChange;
    private EquipItemDictionary m_equipItemDic;
    [SerializeField]
    private GameObject characterGameObject;


    private void Awake() {
        // Needs an active object named "CostumeManager" that carries an EquipItemDictionary;
        // GameObject.Find does not return inactive objects.
        m_equipItemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
        SetHairNames();
    }

    private void Start() {
        m_itemHairs = m_equipItemDic.GetItemsHair();
        m_itemHairBacks = m_equipItemDic.GetItemsHairBack();
        // Assumes there is at least one hair item, because index 0 is read.
        beforeChangeHairColor = m_itemHairs[0].ItemColor;
    }

    void Update() {
    }

    /// <summary>
    /// 髪のﾊﾟｰﾄ名リンク
    /// </summary>
    private void SetHairNames() {
        // Names of the hair parts that SetChangeHairColor searches for under characterGameObject;
        // a name with no match is skipped.
        m_listHairName = new List<string>();
        m_listHairName.Add("HairBack_Long");
        m_listHairName.Add("HairBack_LongWide");
        m_listHairName.Add("HairBack_Middle");
        m_listHairName.Add("HairBack_Tail");
        m_listHairName.Add("HairBack_Short");
        m_listHairName.Add("HairCenter");
        m_listHairName.Add("HairFront1_1");
        m_listHairName.Add("HairFront1_2");
        m_listHairName.Add("HairFront1_3");
        m_listHairName.Add("HairFront1_4");
        m_listHairName.Add("HairFront3_1");
        m_listHairName.Add("HairFront4_1");
        m_listHairName.Add("HairFront5_1");
        m_listHairName.Add("HairFront5_2");
        m_listHairName.Add("HairFront_Gorgeous");
        m_listHairName.Add("HairFrontBob");
        m_listHairName.Add("HairFrontBob_Type2");
        m_listHairName.Add("HairSide1_1");
        m_listHairName.Add("HairSide1_2");
        m_listHairName.Add("HairSide2_1");
        m_listHairName.Add("HairSide2_2");
        m_listHairName.Add("HairSide3_1");
        m_listHairName.Add("HairSideInCurl");
        m_listHairName.Add("HairSide5_1");
        m_listHairName.Add("HairSideLong");
        m_listHairName.Add("PonyTail");
        m_listHairName.Add("HairFront_Gal");
        m_listHairName.Add("HairMiddleBackCull");
        m_listHairName.Add("HairLongBackCull");
        m_listHairName.Add("HairHarleyFront");
        m_listHairName.Add("HairHarleyBack");
        m_listHairName.Add("HairHarleyBackForFront");
        m_listHairName.Add("HairTwinTail");
        m_listHairName.Add("HairFrontA");
    }

    /// <summary>
    /// カラー変更モード
    /// </summary>
    public void SetChangeHairColor(EquipItemDictionary.IItem item) {
        m_nowHairColorChange = true;
        m_item = item;
        // A fresh list, so renderers from a previous selection are no longer recolored.
        m_listRenderers = new List<Renderer>();

        foreach (string name in m_listHairName) {
            List<Renderer> renderers = new List<Renderer>();
            GameObject go = characterGameObject.FindDeep(name, true);
            if (go == null) {
                continue;
            }
            // The true argument also collects renderers on inactive children, so hidden hair parts
            // are recolored too.
            go.transform.GetComponentsInChildren(true, renderers);
            m_listRenderers.AddRange(renderers);
        }
    }

    /// <summary>
    /// カラー変更モード
    /// </summary>
    public void SetTheChangeColorObject(EquipItemDictionary.IItem item, List<GameObject> changeTargets) {
        m_nowHairColorChange = false;
        m_item = item;
        m_listRenderers = new List<Renderer>();

        foreach (GameObject changeGO in changeTargets) {
            List<Renderer> renderers = new List<Renderer>();
            changeGO.transform.GetComponentsInChildren(true, renderers);
            m_listRenderers.AddRange(renderers);
        }
    }

    public Color changeColor {
        set {
            m_itemHairs = m_equipItemDic.GetItemsHair();
            m_itemHairBacks = m_equipItemDic.GetItemsHairBack();
            if (m_listRenderers == null) {
                Debug.Log("_listRenderers null");
                return;
            }
            foreach (Renderer rend in m_listRenderers) {
                // Reading Renderer.material gives this renderer its own material instance, so
                // other renderers that share the material do not change.
                rend.material.color = value;

                // Item colors are written only in hair mode. The loops repeat for each renderer
                // with the same value, and if no renderers were found, no item color changes.
                if (!m_nowHairColorChange) {
                    continue;
                }
                foreach (EquipItemDictionary.IItem item in m_itemHairs) {
                    item.ItemColor = value;
                }

                if (m_itemHairBacks != null) {
                    foreach (EquipItemDictionary.IItem item in m_itemHairBacks) {
                        item.ItemColor = value;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 色変更を完了
    /// </summary>
    public void DoneChangeHairColor() {
        // Commits the hair color; this assumes the hair array holds at least one item.
        beforeChangeHairColor = m_itemHairs[0].ItemColor;
    }

    /// <summary>
    /// 色変更キャンセル
    /// </summary>
    public void ResetHairColor() {
        // Restores the item colors only; renderer materials keep the last assigned color until
        // changeColor is set again. For example, after setting red and calling this, the items
        // return to the color kept by Start or by the last DoneChangeHairColor.
        foreach (EquipItemDictionary.IItem item in m_itemHairs) {
            item.ItemColor = beforeChangeHairColor;
        }
        foreach (EquipItemDictionary.IItem item in m_itemHairBacks) {
            item.ItemColor = beforeChangeHairColor;
        }
    }
}
