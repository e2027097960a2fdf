/*
 * Defines the contract that equippable items expose, and one concrete eye-contact item. IItem
 * pairs display data (icon, names, price, rarity, colour) with state flags, methods to equip, try
 * on or hide the item, and material and position/rotation data. ItemEyeContact builds on ItemBase:
 * it fixes the part type to EyeContact and fills the base fields from its constructor arguments,
 * including a copy of the name-to-material entries.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Common;
using static EquipItemManager;

public partial class EquipItemDictionary : MonoBehaviour
{
	public interface IItem
	{
		Sprite Icon { get; set; }
		StatusManager.Rarerity Rarerity { get; set; }
		bool IsUnlock { get; set; }
		bool HasItem { get; set; }
		bool NowEquip { get; set; }
		/// <summary>
		/// Only this name has no setter, so an implementer must produce it. The Japanese and
		/// English names are set separately.
		/// </summary>
		string ItemName { get; }
		string ItemNameJapanese { get; set; }
		string ItemNameEnglish { get; set; }
		int ItemPrice { get; set; }
		int ItemUnlockLevel { get; set; }
		bool CanChangeColor { get; set; }
		bool CanMove { get; set; }
		Color ItemColor { get; set; }
		PartsTypes PartsType { get; set; }
		FashionType FashionType { get; set; }
		int FashionTypeValue { get; set; }
		int ItemID { get; set; }
		void Equip();
		void TryEquip();
		void Hide();
		void EquipOnlyItem();
		void EquipOnlyItemForTry();
		void HideOnlyItem();
		Dictionary<string, Material> DicItem_NameAndMaterial { get; set; }
		Vector3 DefaultItemPosition { get; set; }
		Vector3 CustomItemPosition { get; set; }
		Quaternion DefaultItemRotation { get; set; }
		Quaternion CustomItemRotation { get; set; }
	}

        public class ItemEyeContact : ItemBase
        {
            /// <summary>
            /// Sets only the part type, so every other field keeps whatever ItemBase gives it.
            /// </summary>
            public ItemEyeContact()
            {
                this.partsType = PartsTypes.EyeContact;
            }

            public ItemEyeContact(string itemName, string itemNameEnglish, int itemPrice, ItemID_EyeContact itemId, Dictionary<string, Material> dicItemNames_Mat, bool canChangeColor = false, bool canMove = false, StatusManager.Rarerity rarerity = StatusManager.Rarerity.Normal, FashionType fashionType = FashionType.All, int fashionTypeVal = 0)
            {
                // The enum is stored as its integer, so ItemID_EyeContact.Eye_Gold becomes 11002.
                this.itemID = (int)itemId;
                this.rarerity = rarerity;

                isUnlock = IsUnlock;
                this.itemName = itemName;
                this.itemNameEnglish = itemNameEnglish;
                this.itemPrice = itemPrice;
                this.canChangeColor = canChangeColor; // 色を変更できるのか
                if (canChangeColor) this.itemColor = ItemColor;
                this.canMove = canMove;
                this.partsType = PartsTypes.EyeContact;
                this.fashionType = fashionType;
                fashionTypeValue = fashionTypeVal;

                // Entries are added one at a time with Dictionary.Add. A null dicItemNames_Mat
                // throws when enumerated, and a key already present in dicItem_NameAndMaterial
                // throws ArgumentException.
                foreach (var item in dicItemNames_Mat)
                {
                    dicItem_NameAndMaterial.Add(item.Key, item.Value);
                }
            }

        }
}
