// The closet (dress-up shop): the character, the item catalogue, the kind/item lists, the item info,
// the colour pallet and the move controller that ClosetManager, EquipItemButtonManager, PickupColor,
// MenuController and EquipItemOperator use, and the character's rig (Character.cs).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using static EquipItemManager;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The meshes the hat, hair-back, face and handbag items of the closet look up on the character.</summary>
        static readonly string[] ClosetMeshes = { "NurseCap", "HairHarleyBack", "HairTwinTail", "HandBagTypeA", "HandBagTypeB", "HandBagTypeB_Cover" };

        /// <summary>Every id of an item kind but the given ones: what the shop sells.</summary>
        static T[] OnSale<T>(params T[] except) where T : struct, Enum => Enum.GetValues<T>().Except(except).ToArray();

        /// <summary>
        /// Builds the closet from plain objects: the character with its item meshes and rig, a
        /// canvas with the normal and view panels, the item list with its button template, the
        /// colour pallet and the move controller, and one GameManager holding PickupColor,
        /// MenuController, EquipItemOperator and ClosetManager. Set hands those components their
        /// references, including what the shop sells of every item kind, and On then binds each
        /// button to a method. Order matters: every object a Set or FindDeep names must already
        /// exist, so the button wiring comes last. Salon reuses all of it and switches two flags.
        /// </summary>
        [Scene("EvroRex_Closet")]
        static void Closet()
        {
            // Buttons is kept for the back button's GoToTitle.
            Common();
            var buttons = Buttons();

            var girl = Girl();
            // Each name in ClosetMeshes gets its own SkinnedMeshRenderer object under the
            // character.
            foreach (var mesh in ClosetMeshes) Add<SkinnedMeshRenderer>(mesh, girl);
            // The eyewear and face accessories sit at the face, as on the model.
            foreach (var worn in new[] { "Glasses", "GlassesBigFrame", "SunGlassesA", "SunGlassesB", "MaskJason", "CardboardFace", "Goggles" })
                girl.FindDeep(worn).transform.localPosition = new Vector3(0, 1.45f, 0.08f);
            // The face mesh: base face, eye shadow and lip in material slots 0, 1 and 2.
            Add<SkinnedMeshRenderer>("FaceMorph_Main", girl).materials = new[] { Asset<Material>("Face"), Asset<Material>("EyeShadow"), Asset<Material>("Lip") };
            CharacterRig(girl);
            // The character's Targeting gets isLockOnReverse and a 0.1 second minimum time to
            // reach its target, the same minimum the single match gives its fighters.
            Set(girl.GetComponent<EvroRex.Targeting>(), ("isLockOnReverse", true), ("minimumTimeToReachTarget", 0.1f));
            // The viewer: what the character turns to (Targeting) and looks at (LookAtMe).
            var lookAtMe = Obj("Viewer", null, "Player2");
            // The viewer stands 3 units along z at height 1.4, close to the 1.45 height given to
            // the eyewear.
            lookAtMe.transform.position = new Vector3(0, 1.4f, 3f);
            Costumes(girl);

            var canvas = Obj("Canvas");
            var normal = Obj("PanelNormalMode", canvas);
            var view = Obj("PanelViewMode", canvas);
            // Each mode panel holds the button that leaves its mode: enable view in the normal
            // panel, disable view in the view panel.
            var enableView = Add<Button>("ButtonEnableViewMode", normal).gameObject;
            var disableView = Add<Button>("ButtonDisableViewMode", view).gameObject;

            var group = Obj("ItemGroup", normal);
            var content = Obj("Content", group);
            // The item button template holds an image, a button, the name text, a lock mark and
            // the unlock level text; EquipItemButtonManager gets it as listButtonPrefab, with
            // Content as its list.
            var prefab = Prefab("ButtonItem");
            Add<Image>(prefab);
            Add<Button>(prefab);
            Txt("Text", prefab);
            Add<Image>("ImageLockMark", prefab);
            Txt("TextUnlockLevel", prefab);
            var list = Set(Add<EquipItemButtonManager>(group), ("list", content), ("listButtonPrefab", prefab));
            // This flag marks the list as the shop's; Salon also sets isSalon on this same list.
            list.isShop = true;

            var info = Obj("ItemInfo", normal);
            // Buy and move sit in ItemInfo, while the colour button sits directly in the normal
            // panel.
            var buy = Add<Button>("ButtonBuy", info).gameObject;
            var move = Add<Button>("ButtonMove", info).gameObject;
            var color = Add<Button>("ButtonColor", normal).gameObject;

            var pallet = Obj("PanelColorPallet", canvas);
            // Pallet and move controller get Animators from ShowHide; whenever one is in a state
            // named Hide, Runner treats that panel and its buttons as hidden.
            Anim(pallet, ShowHide("TriggerShow", "TriggerClose", false));
            var picker = Obj("PanelColorPicker", pallet, null, false);
            var palletLock = Obj("PanelPalletLock", canvas);
            var mover = Obj("PanelMoveController", canvas);
            Anim(mover, ShowHide("TriggerShow", "TriggerClose", false));
            var position = Obj("PanelPosition", mover);
            var rotate = Obj("PanelRotate", mover);
            var reset = Add<Button>("ButtonReset", mover).gameObject;
            // Confirm and cancel hang on the canvas rather than in the move controller, so a Hide
            // state on the controller panel does not hide them.
            var confirm = Add<Button>("ButtonMoveConfirm", canvas).gameObject;
            var cancel = Add<Button>("ButtonMoveCancel", canvas).gameObject;
            var textMode = Txt("TextMode", mover);
            // Each label object is created inside its own button's object.
            var labelPosition = Txt("LabelButtonPosition", Add<Button>("ButtonPosition", mover).gameObject);
            var labelRotate = Txt("LabelButtonRotate", Add<Button>("ButtonRotate", mover).gameObject);

            var manager = Obj("GameManager");
            Add<AudioSource>(manager);
            var pickup = Set(Add<PickupColor>(manager), ("characterGameObject", girl));
            // MenuController's labels are created as children of the move, confirm, cancel and
            // colour buttons; it also gets the pallet, picker, lock and move panels.
            Set(Add<MenuController>(manager),
                ("labelMoveButton", Txt("LabelMove", move)), ("labelMoveConfirmButton", Txt("LabelMoveConfirm", confirm)),
                ("labelMoveCancelButton", Txt("LabelMoveCancel", cancel)), ("labelColorButton", Txt("LabelColor", color)),
                ("panelColorPallet", pallet), ("panelColorPicker", picker), ("panelMoveController", mover), ("panelPalletLock", palletLock),
                ("buttonMovePanelOpen", move), ("buttonMoveConfirm", confirm), ("buttonMoveCancel", cancel), ("buttonViewMode", enableView));
            Add<ObjectSwipeController>(manager);
            // EquipItemOperator and ClosetManager are given the same textMode, label and panel
            // objects, so both update one set of UI.
            var itemOperator = Set(Add<EquipItemOperator>(manager),
                ("textMode", textMode), ("labelButtonPosition", labelPosition), ("labelButtonRotate", labelRotate),
                ("panelPosition", position), ("panelRotate", rotate), ("buttonReset", reset));
            // Every PartsTypes kind is available, and each item list holds every id of its enum;
            // only eyewear leaves out two values, so its list lacks both big-frame sunglasses.
            var closet = Set(Add<ClosetManager>(manager),
                ("equipBtnMgr", list),
                ("availableKinds", Enum.GetValues<PartsTypes>()),
                ("availableItemHatsID", OnSale<ItemID_Hat>()),
                ("availableItemHairsID", OnSale<ItemID_HairFont>()),
                ("availableItemHairBacksID", OnSale<ItemID_HairBack>()),
                ("availableItemUppersID", OnSale<ItemID_Upper>()),
                ("availableItemBottomsID", OnSale<ItemID_Bottom>()),
                ("availableItemOnepiecesID", OnSale<ItemID_Onepiece>()),
                ("availableItemShoessID", OnSale<ItemID_Shoes>()),
                ("availableItemEyeContactsID", OnSale<ItemID_EyeContact>()),
                ("availableItemEyeWaresID", OnSale(ItemID_Eyeware.BigFrameSunGlasses_White, ItemID_Eyeware.BigFrameSunGlasses_Black)),
                ("availableItemEyebrowsID", OnSale<ItemID_Eyebrow>()),
                ("availableItemFacesID", OnSale<ItemID_FaceMake>()),
                ("availableItemFaceEyeShadowsID", OnSale<ItemID_FaceEyeShadow>()),
                ("availableItemFaceLipsID", OnSale<ItemID_FaceLip>()),
                ("availableItemHandBagsID", OnSale<ItemID_HandBag>()),
                ("availableItemAccessoriesID", OnSale<ItemID_Accessory>()),
                ("availableItemSkinBottomsID", OnSale<ItemID_SkinBottom>()),
                ("availableItemHairStylesID", OnSale<ItemID_HairStyle>()),
                ("textHasMoney", Txt("TextHasMoney", normal)), ("textHasMoneyUnit", Txt("TextHasMoneyUnit", normal)),
                ("textItemKind", Txt("TextItemKind", info)), ("labelItemName", Txt("LabelItemName", info)), ("textItemName", Txt("TextItemName", info)),
                ("labelItemPrice", Txt("LabelItemPrice", info)), ("textItemPrice", Txt("TextItemPrice", info)),
                ("textInformation", Txt("TextInformation", info)), ("textUnlockInformation", Txt("TextUnlockInformation", info)),
                ("textButtonLabel", Txt("TextButtonLabel", buy)),
                ("textMode", textMode), ("labelButtonPosition", labelPosition), ("labelButtonRotate", labelRotate),
                ("goPanelNormalMode", normal), ("goPanelViewMode", view), ("goButtonEnableViewMode", enableView), ("goButtonDisableViewMode", disableView),
                ("goItemGroup", group), ("goItemInfo", info), ("goButtonColor", color), ("goButtonBuy", buy), ("gobuttonMove", move),
                ("imageLock", Add<Image>("ImageLock", info).gameObject),
                ("panelPosition", position), ("panelRotate", rotate), ("buttonReset", reset),
                ("characterGameObject", girl),
                ("m_LookAtCtrl", girl.GetComponent<FinalIKLookAtController>()),
                ("m_objLookAtMe", lookAtMe), ("m_objLookAtRandom", GameObject.Find("LookAtRandom")));
            // The list had to exist before the closet manager, so its back reference to the
            // manager is set only now.
            Set(list, ("m_closetMgr", closet));
            var menu = manager.GetComponent<MenuController>();
            // Each name must match a button created above under the canvas, since it is looked up
            // there with FindDeep.
            foreach (var (button, call) in new (string, UnityAction)[] {
                ("ButtonEnableViewMode", closet.EnableViewMode), ("ButtonDisableViewMode", closet.DisableViewMode), ("ButtonBuy", closet.PurchaseOrEquipItem),
                ("ButtonMove", menu.MoveControllerAction), ("ButtonColor", menu.ColorPalletAction), ("ButtonPosition", closet.ModeMovePosition),
                ("ButtonRotate", closet.ModeMoveRotate), ("ButtonReset", closet.ResetDefaultPosition), ("ButtonMoveConfirm", closet.MoveConfirm), ("ButtonMoveCancel", closet.MoveCancel) })
                On(canvas.FindDeep(button).GetComponent<Button>(), call);
            // the colour button fixes the picked colour as it closes the pallet; the pallet's reset goes back to the fixed one
            On(color.GetComponent<Button>(), itemOperator.DoneChangeHairColor);
            // The reset button is created inside the pallet and calls PickupColor, so it resets
            // the hair colour there.
            On(Add<Button>("ButtonResetColor", pallet), pickup.ResetHairColor);
            On(Add<Button>("ButtonBack", normal), buttons.GoToTitle);
            // the arrows of the position and angle panels
            foreach (var (button, call) in new (string, UnityAction)[] { ("ButtonMoveUp", closet.MoveUp), ("ButtonMoveDown", closet.MoveDown),
                ("ButtonMoveLeft", closet.MoveLeft), ("ButtonMoveRight", closet.MoveRight), ("ButtonMoveFront", closet.MoveFront), ("ButtonMoveBack", closet.MoveBack) })
                On(Add<Button>(button, position), call);
            // The arrows are created inside the position and rotate panels, so Usable only counts
            // them while their panel is active.
            foreach (var (button, call) in new (string, UnityAction)[] { ("ButtonRotateUp", closet.RotateUp), ("ButtonRotateDown", closet.RotateDown),
                ("ButtonRotateLeft", closet.RotateLeft), ("ButtonRotateRight", closet.RotateRight) })
                On(Add<Button>(button, rotate), call);
        }

        /// <summary>The salon: the closet in its rental mode.</summary>
        [Scene("Salon")]
        static void Salon()
        {
            // The whole closet is built first; the two flags below are then switched on its
            // components.
            Closet();
            // GameObject.Find only sees active objects, so this relies on GameManager and
            // ItemGroup being active after Closet.
            Set(GameObject.Find("GameManager").GetComponent<ClosetManager>(), ("m_isRentalMode", true));
            GameObject.Find("ItemGroup").GetComponent<EquipItemButtonManager>().isSalon = true;
        }
    }
}
