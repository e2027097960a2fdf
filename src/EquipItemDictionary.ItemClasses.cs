/*
 * Builds one handbag catalog entry and defines the wearable item classes, whose per-item state
 * lives in PlayerPrefs under keys built from the item ID or, for the equipped flag, from the part
 * type. Each item maps child object names to materials. Showing, hiding or restyling an item finds
 * those children under the parent object supplied by the EquipItemDictionary component on the
 * "CostumeManager" object, then switches them on or off, swaps materials, applies a saved color
 * and moves them to a saved pose. Subclass constructors set the part type and copy their arguments
 * into the shared fields. The ID has to be assigned before any PlayerPrefs-backed property is read
 * or written, because every one of those keys except the equip key contains it.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Common;

public partial class EquipItemDictionary : MonoBehaviour
{
    #region private Method

    #region Accessory

    /// <summary>
    /// Builds the green-cover variant of the type B handbag: the "HandBagTypeB" child gets the blue
    /// body material and "HandBagTypeB_Cover" gets the green cover material. ItemID is assigned
    /// before IsUnlock so that the unlock setter targets this item's key.
    /// </summary>
    private ItemHandBag CreateItem_HandBag_TypeB_BlueCoverGreen()
    {
        ItemHandBag handbagTypeBGreen = new ItemHandBag();
        handbagTypeBGreen.ItemNameJapanese = "ハンドバッグB(グリーン)";
        handbagTypeBGreen.ItemNameEnglish = "HandBag TypeB Green";
        handbagTypeBGreen.ItemPrice = 300000;
        handbagTypeBGreen.ItemID = (int)EquipItemManager.ItemID_HandBag.Bag_TypeB_Green;
        // Keys are child object names that HideOrEquip looks up under the parent object, and
        // values are the materials put on them. Adding the same name twice throws
        // ArgumentException.
        Dictionary<string, Material> dicItemMat = new Dictionary<string, Material>();
        dicItemMat.Add("HandBagTypeB", HandBag_TypeB_Blue);
        dicItemMat.Add("HandBagTypeB_Cover", HandBag_TypeB_Cover_Green);
        handbagTypeBGreen.DicItem_NameAndMaterial = dicItemMat;
        // The IsUnlock setter writes only when given true, so this assignment stores nothing and
        // leaves any earlier saved unlock in place.
        handbagTypeBGreen.IsUnlock = false;
        handbagTypeBGreen.ItemUnlockLevel = 15;
        handbagTypeBGreen.FashionType = EquipItemManager.FashionType.All;
        handbagTypeBGreen.FashionTypeValue = 35;
        handbagTypeBGreen.Icon = m_icon.handBagB_green;
        return handbagTypeBGreen;
    }

    #endregion

    #endregion

    #region World Item Class

    /// <summary>
    /// アイテムベース
    /// </summary>
    public abstract partial class ItemBase : MonoBehaviour, IItem
    {
        protected Sprite icon;
        protected Common.StatusManager.Rarerity rarerity;
        /// <summary>
        /// Constructors fill this with a snapshot from PlayerPrefs, but the IsUnlock property reads
        /// PlayerPrefs directly rather than this field.
        /// </summary>
        protected bool isUnlock;              /**< アイテムフラグ */
        protected bool hasItem;              /**< アイテムフラグ */
        protected bool nowEquip;             /**< 現在着用しているかどうか */
        protected string itemName;           /**< アイテムの名称 */
        protected string itemNameEnglish;           /**< アイテムの名称 */
        protected int itemPrice;              /**< アイテムの価格 */
        protected int itemUnlockLevel;       /**< アイテムのかcぇる条件 */
        protected bool canChangeColor;        /**< 任意のアイテム色変え機能 */     
        protected bool canMove;              /**< 移動できるかかどうか */
        /// <summary>
        /// HideOrEquip applies this color to each non-body child when canChangeColor is set.
        /// Several constructors load it from PlayerPrefs through ItemColor, and the setter updates
        /// it alongside the saved string.
        /// </summary>
        protected Color itemColor;           /**< 任意のアイテムの色 */
        protected EquipItemManager.PartsTypes partsType;                /**< パーツの部位 */
        protected EquipItemManager.FashionType fashionType;             /**< ファッションのスタイル */
        protected int fashionTypeValue;                                 /**< ファッションの値 */
        /// <summary>
        /// Forms part of every per-item PlayerPrefs key ("isUnlock_", "has_", "customColor_",
        /// "customPosition_" and so on). Two items that share an ID share all of that saved state.
        /// </summary>
        protected int itemID;                                     /**< アイテムのUniqueID */
        /// <summary>
        /// The four pose fields are filled only by their property setters. The getters read
        /// PlayerPrefs, so these fields hold whatever this object last wrote and start at zero.
        /// </summary>
        protected Vector3 customItemPosition;
        protected Vector3 defaultItemPosition;
        protected Quaternion customItemRotation;
        protected Quaternion defaultItemRotation;
        /// <summary>
        /// Looked up in the base constructor and used by every show or hide method to reach the
        /// parent object that the named children are searched under.
        /// </summary>
        protected EquipItemDictionary equipItemDic;
        /// <summary>
        /// Each key is a child object name searched with FindDeep, and each value is the material
        /// placed on that child. A null value leaves the child's current material alone.
        /// </summary>
        protected Dictionary<string, Material> dicItem_NameAndMaterial;/**< パーツの部位つき名前と対応するマテリアル */
        /// <summary>
        /// 0 makes HideOrEquip replace the renderer's main material. Any other value replaces that
        /// slot of the renderer's materials array; for example, 1 for ItemFaceEyeShadow and 2 for
        /// ItemFaceLip.
        /// </summary>
        protected int materialIndex;                 /**< マテリアルのインデックス */
        #region コンストラクタ
        /// <summary>
        /// Runs before every subclass constructor body, so the dictionary exists and equipItemDic
        /// is set by the time subclasses add entries or call GetParentObject. GameObject.Find
        /// returns null when no active object named "CostumeManager" exists, and the GetComponent
        /// call would then fail.
        /// </summary>
        public ItemBase()
        {
            dicItem_NameAndMaterial = new Dictionary<string, Material>();
            equipItemDic = GameObject.Find("CostumeManager").GetComponent<EquipItemDictionary>();
        }
        #endregion

        #region Get/Set
        public Common.StatusManager.Rarerity Rarerity
        {
            get { return rarerity;}
            set { rarerity = value; }
        }
        /// <summary>
        /// アイコン
        /// </summary>
        public Sprite Icon
        {
            get { return icon; }
            set { icon = value; }
        }
        /// <summary>
        /// アンロックフラグ
        /// 一回ロック解除したら永続的にアンロック
        /// </summary> 
        public bool IsUnlock
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so an item that was never unlocked
            // reads false.
            get
            {
                //見つからなかったら、取れない
                return (PlayerPrefs.GetInt("isUnlock_" + itemID.ToString()) == 1) ? true : false;
            }
            // Works as a one-way latch: true stores 1, and false writes nothing, so nothing here
            // can re-lock an item.
            set
            {
                if (value == true)
                    PlayerPrefs.SetInt("isUnlock_" + itemID.ToString(), 1);
            }
        }
        /// <summary>
        /// アイテムを所持しているかどうかのフラグ
        /// </summary> 
        public bool HasItem
        {
            // Same scheme as IsUnlock under the "has_" prefix. A missing key reads 0, which means
            // not owned.
            get
            {
                return (PlayerPrefs.GetInt("has_" + itemID.ToString()) == 1) ? true : false;
            }
            set
            {
                // Only true is stored, so ownership cannot be cleared through this setter.
                if (value == true)
                {
                    PlayerPrefs.SetInt("has_" + itemID.ToString(), 1);
                }
            }
        }
        /// <summary>
        /// 今この服を着ているかどうかのフラグ
        /// </summary> 
        public bool NowEquip
        {
            // One key per part type holds the ID of the item equipped in that slot, so at most one
            // item of a part type reads true. For example, with "equip_Hat" at 12, only the hat
            // with ID 12 is equipped. A missing key reads 0, so an item whose ID is 0 also reads
            // true.
            get
            {
                return (PlayerPrefs.GetInt("equip_" + partsType.ToString()) == itemID) ? true : false;
            }
            // False writes -1 to the slot regardless of which item currently holds it, so
            // un-equipping any item of this part type empties the slot.
            set
            {
                //typeが同じタイプなら、valueがいれば、１、なければ0
                if (value == true)
                    PlayerPrefs.SetInt("equip_" + partsType.ToString(), itemID);
                else
                    PlayerPrefs.SetInt("equip_" + partsType.ToString(), -1);
            }
        }
        /// <summary>
        /// 任意の色
        /// </summary> 
        public Color ItemColor
        {
            get
            {
                try
                {
                    // GetString returns an empty string for a missing key, so an item with no
                    // saved color gets the fixed default color below.
                    if (string.IsNullOrEmpty(PlayerPrefs.GetString("customColor_" + itemID.ToString())))
                    {
                        // Vector4 converts implicitly to Color, so the four values are read as r,
                        // g, b, a.
                        return new Vector4(1f, 0.5019608f, 0.8352941f, 1f);
                    }
                    string itemColorStr = PlayerPrefs.GetString("customColor_" + itemID.ToString());
                    string[] allXYZ = itemColorStr.Split(',');
                    // The saved text must have four comma-separated floats, written as r,g,b,a.
                    // Fewer parts, or text that float.Parse rejects, drops to the catch below.
                    return new Vector4(float.Parse(allXYZ[0], CultureInfo.InvariantCulture), float.Parse(allXYZ[1], CultureInfo.InvariantCulture), float.Parse(allXYZ[2], CultureInfo.InvariantCulture), float.Parse(allXYZ[3], CultureInfo.InvariantCulture));
                }
                catch
                {
                    // Casting Vector3.zero to Vector4 sets all four components to 0, alpha
                    // included, so a bad saved string yields a fully transparent black.
                    return (Vector4)Vector3.zero;
                }

            }
            set
            {
                // Updates the cached field as well, so the next HideOrEquip uses the new color
                // without another PlayerPrefs read.
                this.itemColor = value;
                // Each float is written and read in the invariant culture, so a device whose
                // decimal mark is ',' reads back the values written here.
                PlayerPrefs.SetString("customColor_" + itemID.ToString(), value.r.ToString(CultureInfo.InvariantCulture) + "," + value.g.ToString(CultureInfo.InvariantCulture) + "," + value.b.ToString(CultureInfo.InvariantCulture) + "," + value.a.ToString(CultureInfo.InvariantCulture));
            }
        }
        /// <summary>
        /// 任意のポジション
        /// </summary> 
        public Vector3 CustomItemPosition
        {
            // Saves "x,y,z" in the invariant culture, matching the parse in the getter.
            set
            {
                this.customItemPosition = value;
                PlayerPrefs.SetString("customPosition_" + itemID.ToString(), value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture) + "," + value.z.ToString(CultureInfo.InvariantCulture));
            }
            // With no saved key the string is empty, Split returns one empty element, float.Parse
            // throws, and the catch returns Vector3.zero. NotMoved treats that zero as "never
            // moved".
            get
            {
                try
                {
                    string pos = PlayerPrefs.GetString("customPosition_" + itemID.ToString());
                    string[] allXYZ = pos.Split(',');
                    return new Vector3(float.Parse(allXYZ[0], CultureInfo.InvariantCulture), float.Parse(allXYZ[1], CultureInfo.InvariantCulture), float.Parse(allXYZ[2], CultureInfo.InvariantCulture));
                }
                catch
                {
                    return Vector3.zero;
                }
            }
        }
        /// <summary>
        /// Stored as "x,y,z,w". A missing or malformed value yields default(Quaternion), which is
        /// (0,0,0,0) and not the identity rotation.
        /// </summary>
        public Quaternion CustomItemRotation
        {
            get
            {
                try
                {
                    string rot = PlayerPrefs.GetString("customRotation_" + itemID.ToString());
                    string[] allXYZ = rot.Split(',');
                    return new Quaternion(float.Parse(allXYZ[0], CultureInfo.InvariantCulture), float.Parse(allXYZ[1], CultureInfo.InvariantCulture), float.Parse(allXYZ[2], CultureInfo.InvariantCulture), float.Parse(allXYZ[3], CultureInfo.InvariantCulture));
                }
                catch
                {
                    return default(Quaternion);
                }
            }
            set
            {
                this.customItemRotation = value;
                PlayerPrefs.SetString("customRotation_" + itemID.ToString(), value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture) + "," + value.z.ToString(CultureInfo.InvariantCulture) + "," + value.w.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// アイテムの名称
        /// </summary> 
        public string ItemName
        {
            // Returns the Japanese name when StatusManager.LangJpn() is true and the English name
            // otherwise. Nothing here falls back to the other name if the chosen one is null or
            // empty.
            get
            {
                return StatusManager.LangJpn() ? itemName : itemNameEnglish;
            }
        }
        public string ItemNameJapanese
        {
            get
            {
                return this.itemName;
            }
            set
            {
                this.itemName = value;
            }
        }
        public string ItemNameEnglish
        {
            get
            {
                return this.itemNameEnglish;
            }
            set
            {
                this.itemNameEnglish = value;
            }
        }
        /// <summary>
        /// アイテムの価格
        /// </summary> 
        public int ItemPrice
        {
            get
            {
                return this.itemPrice;
            }
            set
            {
                this.itemPrice = value;
            }
        }
        /// <summary>
        /// アイテムのレベル
        /// </summary> 
        public int ItemUnlockLevel
        {
            get
            {
                return this.itemUnlockLevel;
            }
            set
            {
                this.itemUnlockLevel = value;
            }
        }
        /// <summary>
        /// 任意の色変え機能
        /// </summary> 
        public bool CanChangeColor
        {
            get
            {
                return this.canChangeColor;
            }
            set
            {
                this.canChangeColor = value;
            }
        }
        /// <summary>
        /// 移動できるかどうか
        /// </summary> 
        public bool CanMove
        {
            get
            {
                return this.canMove;
            }
            set
            {
                this.canMove = value;
            }
        }

        /// <summary>
        /// パーツの部位
        /// </summary> 
        public EquipItemManager.PartsTypes PartsType
        {
            get
            {
                return this.partsType;
            }
            set
            {
                this.partsType = value;
            }
        }
        /// <summary>
        /// パーツの方向性
        /// </summary> 
        public EquipItemManager.FashionType FashionType
        {
            get
            {
                return this.fashionType;
            }
            set
            {
                this.fashionType = value;
            }
        }
        /// <summary>
        /// どんな方向性なのか
        /// </summary> 
        public int FashionTypeValue
        {
            get
            {
                return this.fashionTypeValue;
            }
            set
            {
                this.fashionTypeValue = value;
            }
        }
        /// <summary>
        /// 該当オブジェクトのユニークID
        /// </summary> 
        public int ItemID
        {
            get
            {
                return this.itemID;
            }
            set
            {
                this.itemID = value;
            }
        }
        /// <summary>
        /// パーツ部位つきの名前とそのマテリアルの組
        /// </summary> 
        public Dictionary<string, Material> DicItem_NameAndMaterial
        {
            get
            {
                return this.dicItem_NameAndMaterial;
            }
            set
            {
                this.dicItem_NameAndMaterial = value;
            }
        }
        /// <summary>
        /// 該当オブジェクトのデフォルトポジション
        /// </summary> 
        public Vector3 DefaultItemPosition
        {
            // Saved under "defaultPosition_" plus the ID, in the same invariant "x,y,z" format as
            // the custom position.
            set
            {
                this.defaultItemPosition = value;
                PlayerPrefs.SetString("defaultPosition_" + itemID.ToString(), value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture) + "," + value.z.ToString(CultureInfo.InvariantCulture));
            }
            // A missing key or bad text yields Vector3.zero, the same as for the custom position,
            // so an unsaved default cannot be told apart from a default saved at the origin.
            get
            {
                try
                {
                    string pos = PlayerPrefs.GetString("defaultPosition_" + itemID.ToString());
                    string[] allXYZ = pos.Split(',');
                    return new Vector3(float.Parse(allXYZ[0], CultureInfo.InvariantCulture), float.Parse(allXYZ[1], CultureInfo.InvariantCulture), float.Parse(allXYZ[2], CultureInfo.InvariantCulture));
                }
                catch
                {
                    return Vector3.zero;
                }
            }
        }
        /// <summary>
        /// Stored under "defaultRotation_" as "x,y,z,w". A failed read returns the all-zero
        /// quaternion.
        /// </summary>
        public Quaternion DefaultItemRotation
        {
            get
            {
                try
                {
                    string rot = PlayerPrefs.GetString("defaultRotation_" + itemID.ToString());
                    string[] allXYZ = rot.Split(',');
                    return new Quaternion(float.Parse(allXYZ[0], CultureInfo.InvariantCulture), float.Parse(allXYZ[1], CultureInfo.InvariantCulture), float.Parse(allXYZ[2], CultureInfo.InvariantCulture), float.Parse(allXYZ[3], CultureInfo.InvariantCulture));
                }
                catch
                {
                    return default(Quaternion);
                }
            }
            set
            {
                this.defaultItemRotation = value;
                PlayerPrefs.SetString("defaultRotation_" + itemID.ToString(), value.x.ToString(CultureInfo.InvariantCulture) + "," + value.y.ToString(CultureInfo.InvariantCulture) + "," + value.z.ToString(CultureInfo.InvariantCulture) + "," + value.w.ToString(CultureInfo.InvariantCulture));
            }
        }
        /// <summary>
        /// マテリアルのインデックス
        /// </summary> 
        public int ItemMaterialIndex
        {
            get
            {
                return this.materialIndex;
            }
            set
            {
                this.materialIndex = value;
            }
        }
        #endregion

        #region IItem
        /// <summary>
        /// Virtual, so ItemSkinBottom replaces it with a material-only swap.
        /// </summary>
        public virtual void Equip()
        {
            HideOrEquip(true);
        }

        /// <summary>
        /// Not virtual, so it always runs the base HideOrEquip path, even on a subclass that
        /// overrides Equip such as ItemSkinBottom.
        /// </summary>
        public void TryEquip()
        {
            HideOrEquip(true);
        }

        /// <summary>
        /// Virtual. ItemSkinBottom overrides it with an empty body, so hiding a skin item through
        /// Hide changes nothing.
        /// </summary>
        public virtual void Hide()
        {
            HideOrEquip(false);
        }

        /// <summary>
        /// The order matters: HideOrEquip first activates every entry, then HideOnlyBody
        /// deactivates the entries whose names IsAllOfBodyObject accepts, leaving only the item's
        /// own parts visible.
        /// </summary>
        public void EquipOnlyItem()
        {
            HideOrEquip(true);
            HideOnlyBody();
        }
        /// <summary>
        /// Runs the same two steps as EquipOnlyItem in the same order.
        /// </summary>
        public void EquipOnlyItemForTry()
        {
            {
                HideOrEquip(true);
                HideOnlyBody();
            }
        }
        /// <summary>
        /// HideOrEquip(false) deactivates every entry that is found, and HideOnlyBody then
        /// deactivates the body entries again.
        /// </summary>
        public void HideOnlyItem(){
            HideOrEquip(false);
            HideOnlyBody();
        }
        #endregion

        /// <summary>
        /// みんそのとおり
        /// </summary> 
        /// <returns>void</returns>
        private void HideOrEquip(bool visible)
        {
            // Used for both showing and hiding. Even with visible false, the material, color and
            // pose steps below still run on each found child.
            GameObject parent = equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> kvp in dicItem_NameAndMaterial)
            {
                // A name missing from the hierarchy returns null and is skipped, so an item may
                // list children that only some models contain.
                GameObject child = parent.FindDeep(kvp.Key, true);
                if (child == null)
                {
                    //服を切り替えるとき
                    //前着てたものが身体をinvisible にしていると、新しい服がシェーダー変更できなかったりする
                    //新しいい服の時は仕方がないので、探しても見つからなかったら、次のガサ入れへ
                    continue;
                }
                child.SetActive(visible);
                // Chooses between replacing the renderer's main material and replacing one slot of
                // its materials array, depending on materialIndex.
                if (materialIndex == 0)
                {
                    // Unity's bool conversion is false for a null or destroyed material, so that
                    // entry keeps whatever material it already has.
                    if (kvp.Value)
                        child.transform.GetComponent<Renderer>().material = kvp.Value;//顔の元マテリアル復旧
                }
                else
                {
                    if (kvp.Value)
                    {
                        // Renderer.materials returns a copy of the array, so the edited array must
                        // be assigned back for the slot change to reach the renderer.
                        // materialIndex must be below the renderer's material count; for example,
                        // index 2 needs at least three materials, or the indexing throws.
                        Material[] mats = child.transform.GetComponent<Renderer>().materials;
                        mats[materialIndex] = kvp.Value;
                        child.transform.GetComponent<Renderer>().materials = mats;
                    }
                }

                // The color goes to renderer.material, the main slot, even when materialIndex
                // picked another slot above.
                if (canChangeColor)
                {
                    //Bodyの色は初期値：白
                    if (EquipItemDictionary.IsAllOfBodyObject(kvp.Key))
                    {
                        // Body entries keep their own color. This continue also skips the pose
                        // step below for those entries.
                        continue;
                    }
                    child.transform.GetComponent<Renderer>().material.color = itemColor;//元の色
                }

                //装着タイミングで、custom情報取得
                if (canMove && !NotMoved(this.CustomItemPosition))
                {
                    child.transform.localPosition = this.CustomItemPosition;
                    child.transform.localRotation = this.CustomItemRotation;
                }
            }

        }

        /// <summary>
        /// 身体以外を非表示にする
        /// </summary>
        /// <returns>void</returns>
        public void HideExcludeBody()
        {
            // Hides every entry whose name IsBodyObject rejects and leaves the rest as they are.
            // Unlike HideOrEquip there is no null check, so each non-body name must resolve to a
            // child or SetActive throws.
            GameObject parent = equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> kvp in dicItem_NameAndMaterial)
            {
                //本体の場合は表示
                if (EquipItemDictionary.IsBodyObject(kvp.Key))
                {
                    continue;
                }
                GameObject child = parent.FindDeep(kvp.Key, true);
                child.SetActive(false);
            }
        }

        /// <summary>
        /// 移動させているかどうかフラグ（初期値でなければ移動確定）
        /// </summary>
        /// <returns>true: custom情報がある, false: 初期値のまま</returns>
        private bool NotMoved(Vector3 pos)
        {
            // The non-short-circuit & evaluates all three comparisons, and the comparisons are
            // exact. It returns true only for exactly (0,0,0), which is also what the position
            // getters return when nothing is saved or parsing fails. A saved position of
            // (0,0,0.0001) counts as moved.
            return (pos.x == 0f & pos.y == 0f & pos.z == 0f);
        }

        /// <summary>
        /// Body以外をすべて非表示にする
        /// </summary>
        /// <returns>void</returns>
        public void HideOnlyBody()
        {
            // Deactivates only the entries that IsAllOfBodyObject accepts. FindDeep runs for every
            // entry, but only body entries dereference the result, so those names must resolve.
            GameObject parent = equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> kvp in dicItem_NameAndMaterial)
            {
                GameObject child = parent.FindDeep(kvp.Key, true);
                if (EquipItemDictionary.IsAllOfBodyObject(kvp.Key))
                {
                    child.SetActive(false);
                }
            }
        }

        /// <summary>
        /// FaceとBodyのみ非表示
        /// </summary>
        /// <returns>void</returns>
        public void HideOnlyFaceAndBody()
        {
            // Same as HideOnlyBody, but it also deactivates the entries that IsFaceObject accepts.
            // Every matched name must resolve to a child.
            GameObject parent = equipItemDic.GetParentObject();

            foreach (KeyValuePair<string, Material> kvp in dicItem_NameAndMaterial)
            {
                GameObject child = parent.FindDeep(kvp.Key, true);
                if (EquipItemDictionary.IsAllOfBodyObject(kvp.Key) || EquipItemDictionary.IsFaceObject(kvp.Key))
                {
                    child.SetActive(false);
                }
            }
        }

    }

    /// <summary>
    /// 帽子
    /// </summary>
    public class ItemHat : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// The part type is fixed here, while the ID, names and materials are expected to be set
        /// afterwards through the properties.
        /// </summary>
        public ItemHat()
        {
            this.partsType = EquipItemManager.PartsTypes.Hat;
        }

        /// <summary>
        /// 帽子のSpecを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        /// <param name="canChangeColor"></param>
        public ItemHat(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Hat itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID must be set first: the IsUnlock read below and the pose properties in the
            // loop build their PlayerPrefs keys from it.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Hat;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            // Each entry is added and then looked up under the parent object. A duplicate key
            // throws before the lookup.
            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);

                // When the condition below holds, this child must exist, because its transform is
                // read unconditionally.
                GameObject child = equipItemDic.GetParentObject().FindDeep(kvp.Key, true);
                // The default pose is recorded from the model only while the saved default equals
                // the saved custom pose; the rotations are compared exactly, so two unsaved (all-zero)
                // ones count as equal. Once the player has stored a different custom pose, the
                // saved default is left as it is. With several entries in the dictionary, each
                // loop pass can overwrite the single per-item default, so the last matching child
                // wins.
                if (DefaultItemPosition == CustomItemPosition && DefaultItemRotation.Equals(CustomItemRotation))
                {
                    DefaultItemPosition = child.transform.localPosition;
                    DefaultItemRotation = child.transform.localRotation;
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// ヘアスタイル
    /// </summary>
    public class ItemHairStyle : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// The default constructor leaves canChangeColor false, whereas the full constructor below
        /// always sets it to true.
        /// </summary>
        public ItemHairStyle()
        {
            this.partsType = EquipItemManager.PartsTypes.Hair;
        }

        /// <summary>
        /// ヘアスタイルのSpecを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        public ItemHairStyle(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_HairStyle itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID precedes the IsUnlock and ItemColor reads, whose keys depend on it.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            // Hair styles are always recolorable. The next line loads the saved color, or the
            // fixed default color when none is saved.
            this.canChangeColor = true;
            this.itemColor = this.ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Hair;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion
    }

    /// <summary>
    /// ヘア
    /// </summary>
    public class ItemHair : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Uses the same Hair part type as ItemHairStyle, so the two share the single "equip_Hair"
        /// slot in NowEquip and equipping one un-marks the other.
        /// </summary>
        public ItemHair()
        {
            this.partsType = EquipItemManager.PartsTypes.Hair;
        }

        /// <summary>
        /// ヘアの色のSpecを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        public ItemHair(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_HairFont itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned before the PlayerPrefs-backed reads that follow.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            // Always recolorable, and the saved or default color is loaded into itemColor for
            // HideOrEquip.
            this.canChangeColor = true;
            this.itemColor = this.ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Hair;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

    }

    /// <summary>
    /// ヘアの後ろ
    /// </summary>
    public class ItemHairBack : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Has its own HairBack part type, so it has its own equip slot, separate from the front
        /// hair.
        /// </summary>
        public ItemHairBack()
        {
            this.partsType = EquipItemManager.PartsTypes.HairBack;
        }

        /// <summary>
        /// ヘアの色のSpecを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        public ItemHairBack(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_HairBack itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned first, for the IsUnlock and ItemColor keys below.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            // Always recolorable, like the other hair classes.
            this.canChangeColor = true;
            this.itemColor = this.ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.HairBack;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

    }

    /// <summary>
    /// 上
    /// </summary>
    public class ItemUpper : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Occupies the Upper equip slot.
        /// </summary>
        public ItemUpper()
        {
            this.partsType = EquipItemManager.PartsTypes.Upper;
        }

        /// <summary>
        /// Specを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        /// <param name="canChangeColor"></param>
        public ItemUpper(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Upper itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned before the IsUnlock and ItemColor reads below.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            // The saved color is loaded only for recolorable items. Otherwise itemColor stays at
            // its zero default, which HideOrEquip ignores while canChangeColor is false.
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Upper;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

    }

    /// <summary>
    /// 下
    /// </summary>
    public class ItemBottom : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Occupies the Bottom equip slot.
        /// </summary>
        public ItemBottom()
        {
            this.partsType = EquipItemManager.PartsTypes.Bottom;
        }

        /// <summary>
        /// Specを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        /// <param name="canChangeColor"></param>
        public ItemBottom(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Bottom itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // Same construction order as ItemUpper: the ID first, then the flags, then the color
            // only if recolorable.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Bottom;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

    }

    /// <summary>
    /// ワンピース
    /// </summary>
    public class ItemOnepiece : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Occupies the Onepiece equip slot, separate from the Upper and Bottom slots.
        /// </summary>
        public ItemOnepiece()
        {
            this.partsType = EquipItemManager.PartsTypes.Onepiece;
        }

        /// <summary>
        /// Specを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        /// <param name="canChangeColor"></param>
        public ItemOnepiece(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Onepiece itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned before any PlayerPrefs-backed property is read.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Onepiece;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

    }

    /// <summary>
    /// 靴
    /// </summary>
    public class ItemShoes : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Occupies the Shoes equip slot.
        /// </summary>
        public ItemShoes()
        {
            this.partsType = EquipItemManager.PartsTypes.Shoes;
        }
        /// <summary>
        /// Specを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        /// <param name="canChangeColor"></param>
        public ItemShoes(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Shoes itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned first, for the IsUnlock key read on the next line.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;

            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Shoes;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion
    }

    /// <summary>
    /// FaceMesh changeのアイメークパーツ
    /// </summary>
    public class ItemFaceEyeShadow : ItemBase
    {
        /// <summary>
        /// Index 1 makes HideOrEquip write this item's material into the second slot of each target
        /// renderer's materials array, so those renderers need at least two materials.
        /// </summary>
        public ItemFaceEyeShadow()
        {
            this.partsType = EquipItemManager.PartsTypes.FaceEyeShadow;
            this.materialIndex = 1;
        }
    }

    /// <summary>
    /// FaceMesh changeのリップパーツ
    /// </summary>
    public class ItemFaceLip : ItemBase
    {
        /// <summary>
        /// Index 2 targets the third material slot, so each target renderer needs at least three
        /// materials.
        /// </summary>
        public ItemFaceLip()
        {
            this.partsType = EquipItemManager.PartsTypes.FaceLip;
            this.materialIndex = 2;
        }
    }

    /// <summary>
    /// SkinTexture changeの下っ腹用テクスチャパーツ
    /// </summary>
    public class ItemSkinBottom : ItemBase
    {
        /// <summary>
        /// Occupies the SkinBottom equip slot.
        /// </summary>
        public ItemSkinBottom()
        {
            this.partsType = EquipItemManager.PartsTypes.SkinBottom;
        }
        /// <summary>
        /// There are no fashion parameters, so fashionType keeps its enum default (the member whose
        /// value is 0) and fashionTypeValue stays 0.
        /// </summary>
        public ItemSkinBottom(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_SkinBottom itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal)
        {
            // The ID is set before the IsUnlock and ItemColor reads.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = false;//動かしたい欲求はある。けどちょっとメリットがないし、故障形機会を増やしたくないので、封印
            this.partsType = EquipItemManager.PartsTypes.SkinBottom;
            // 0 means the renderer's main material is replaced, matching the Equip override below.
            this.materialIndex = 0;
            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Left empty, so Hide leaves the skin material and visibility as they are. HideOnlyItem
        /// still reaches the base HideOrEquip, because it is not virtual.
        /// </summary>
        public override void Hide()
        {
            //マテリアルの状態になれてる前提なので、何もしないほうがいい
        }

        /// <summary>
        /// Only swaps the main material of each named child. There is no SetActive, color or pose
        /// step, and no null check, so each key must resolve to a child with a Renderer.
        /// </summary>
        public override void Equip()
        {
            GameObject parent = equipItemDic.GetParentObject();
            //着用だけを目的にするので、マテリアル変更を基本としている
            foreach (KeyValuePair<string, Material> kvp in dicItem_NameAndMaterial)
            {
                GameObject child = parent.FindDeep(kvp.Key, true);
                if (kvp.Value)
                    child.transform.GetComponent<Renderer>().material = kvp.Value;
            }
        }
    }

    /// <summary>
    /// マテリアルパーツ（顔専用）
    /// </summary>
    public class ItemFace : ItemBase
    {
        /// <summary>
        /// Sets index 0, so HideOrEquip replaces the face renderer's main material rather than one
        /// slot.
        /// </summary>
        public ItemFace()
        {
            this.partsType = EquipItemManager.PartsTypes.Face;
            this.materialIndex = 0;
        }
        /// <summary>
        /// Has no rarity parameter, so rarerity keeps its enum default. The ID is still set before
        /// the PlayerPrefs-backed reads.
        /// </summary>
        public ItemFace(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_FaceMake itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            this.itemID = (int)itemId;

            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Face;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;
            this.materialIndex = 0;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }
    }

    /// <summary>
    /// 眉
    /// </summary>
    public class ItemEyebrow : ItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// Occupies the Eyebrow equip slot.
        /// </summary>
        public ItemEyebrow()
        {
            this.partsType = EquipItemManager.PartsTypes.Eyebrow;
        }

        /// <summary>
        /// Specを絞り込むこんストラクタ
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="itemPrice"></param>
        /// <param name="itemId"></param>
        /// <param name="dicItemNames_Mat"></param>
        public ItemEyebrow(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Eyebrow itemId, Dictionary<string, Material> dicItemNames_Mat, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned before the IsUnlock and ItemColor reads below.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = false;//眉毛はいじらないで良い
            // The color is loaded even though canChangeColor is false, so HideOrEquip never
            // applies it.
            this.itemColor = this.ItemColor;
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Eyebrow;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;


            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);
            }
        }

        #endregion

    }


    //--------------------AccessoryList方式----------------------

    /// <summary>
    /// 手荷物
    /// </summary>
    public class ItemHandBag : ItemBase
    {
        /// <summary>
        /// Has only this constructor, so the remaining fields are filled through the property
        /// setters, as CreateItem_HandBag_TypeB_BlueCoverGreen does.
        /// </summary>
        public ItemHandBag()
        {
            this.partsType = EquipItemManager.PartsTypes.HandBag;
        }
    }

    /// <summary>
    /// アクセサリーだけだとおかしいか
    /// メガネ、イヤリング、ブローチ、リボン、髪飾り
    /// </summary>
    public class ItemAccessory : ItemBase
    {
        /// <summary>
        /// Occupies the Accessory equip slot.
        /// </summary>
        public ItemAccessory()
        {
            this.partsType = EquipItemManager.PartsTypes.Accessory;
        }

        public ItemAccessory(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Accessory itemId, Dictionary<string, Material> dicItemNames_Mat,bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned first, for the PlayerPrefs keys used below and in the loop.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.Accessory;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);

                GameObject child = equipItemDic.GetParentObject().FindDeep(kvp.Key, true);
                // && binds tighter than ||. The right side compares cached fields, and Unity's
                // Quaternion == tests the dot product against 1, so two zero rotations compare
                // unequal. In practice the pose is recorded when the saved default position reads
                // as zero. With nothing saved, the first entry's pose is stored. Later entries
                // then see a non-zero saved position, and on the right side the default field now
                // holds the recorded position while the custom field is still zero, so the first
                // entry's pose is kept.
                if (DefaultItemPosition == Vector3.zero || defaultItemPosition == customItemPosition &&  defaultItemRotation == customItemRotation)
                {
                    // The found child must not be null here, because its transform is read.
                    DefaultItemPosition = child.transform.localPosition;
                    DefaultItemRotation = child.transform.localRotation;
                }
            }
        }

    }

    /// <summary>
    /// 目の周り（メガネ、サングラスなど）
    /// </summary>
    public class ItemEyeWare : ItemBase
    {
        /// <summary>
        /// Occupies the EyeWare equip slot.
        /// </summary>
        public ItemEyeWare()
        {
            this.partsType = EquipItemManager.PartsTypes.EyeWare;
        }

        public ItemEyeWare(string itemName, string itemNameEnglish, int itemPrice, EquipItemManager.ItemID_Eyeware itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = Common.StatusManager.Rarerity.Normal, EquipItemManager.FashionType fashionType = EquipItemManager.FashionType.All, int fashionTypeVal = 0)
        {
            // The ID is assigned first, for the PlayerPrefs keys used below.
            this.itemID = (int)itemId;
            this.rarerity = rarerity;
            this.isUnlock = this.IsUnlock;
            this.itemName = itemName;
            this.itemNameEnglish = itemNameEnglish;
            this.itemPrice = itemPrice;
            this.canChangeColor = canChangeColor;
            if (canChangeColor)
            {
                this.itemColor = this.ItemColor;
            }
            this.canMove = canMove;
            this.partsType = EquipItemManager.PartsTypes.EyeWare;
            this.fashionType = fashionType;
            this.fashionTypeValue = fashionTypeVal;

            foreach (KeyValuePair<string, Material> kvp in dicItemNames_Mat)
            {
                this.dicItem_NameAndMaterial.Add(kvp.Key, kvp.Value);

                GameObject child = equipItemDic.GetParentObject().FindDeep(kvp.Key, true);
                // Same test as in ItemAccessory: the model pose is recorded mainly when the saved
                // default position reads as zero, so with several entries the first resolved
                // child's pose is kept.
                if (DefaultItemPosition == Vector3.zero || defaultItemPosition == customItemPosition && defaultItemRotation == customItemRotation)
                {
                    // The child must exist when this branch runs, because its transform is read.
                    DefaultItemPosition = child.transform.localPosition;
                    DefaultItemRotation = child.transform.localRotation;
                }
            }
        }

    }

    #endregion

}
