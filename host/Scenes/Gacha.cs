// The gacha scene: the draw (GachaManager with the catalogue "CostumeManager"), the character that breaks
// the present box, the prize panel with its rarity panels, images and stars, and the money texts.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>An image object showing a sprite of its own name.</summary>
        static GameObject Pic(string name, GameObject parent)
        {
            // Builds the gacha scene on top of Common and Buttons. The dressed character's
            // Animator goes to GachaManager. The canvas gets the money, price and info texts, the
            // back and draw buttons, and the present box images. The prize panel holds the rarity
            // panels, the rarity images, the new mark and four stars. Pic, used for every image of
            // the prize, gives the image the sprite asset of its own name, so "Star1" shows the
            // sprite "Star1".
            var image = Add<Image>(name, parent);
            image.sprite = Asset<Sprite>(name);
            return image.gameObject;
        }

        [Scene("EvroRex_Gacha")]
        static void Gacha()
        {
            Common();
            var buttons = Buttons();
            var girl = Girl();
            Costumes(girl);

            var canvas = Obj("Canvas");
            // SetTextOfRecord fills one text with the money held and the other with the gacha
            // price, each chosen by its type.
            Set(Add<SetTextOfRecord>(Txt("TextMoney", canvas).gameObject), ("type", SetTextOfRecord.SetType.HasMoney));
            Set(Add<SetTextOfRecord>(Txt("TextGachaPrice", canvas).gameObject), ("type", SetTextOfRecord.SetType.GachaPrice));
            On(Add<Button>("ButtonBack", canvas), buttons.GoToTitle);
            var panel = Obj("PanelGetItem", canvas);
            // The prize panel gets an Animator; Runner hides the panel's contents while that
            // Animator is in a state named Hide.
            Anim(panel);
            // This prefab carries an AudioSource and EvroRex.SoundEffectManager and is handed to
            // GachaManager as m_goSoundEffect.
            var soundEffect = Prefab("EvroRexSoundEffectManager");
            Add<AudioSource>(soundEffect);
            Add<EvroRex.SoundEffectManager>(soundEffect);

            var gacha = Obj("GachaManager");
            Add<AudioSource>(gacha);
            // The manager is created before its Set so PlayGacha can be bound inside the same Set;
            // On returns the button, whose object becomes m_buttonGacha.
            var draw = Add<GachaManager>(gacha);
            Set(draw,
                ("m_anim", Anim(girl)),
                ("m_textGachaInfo", Txt("TextGachaInfo", canvas)),
                ("m_textItemName", Txt("TextItemName", panel)),
                ("m_getItemPanel", panel),
                ("m_goSoundEffect", soundEffect),
                ("m_imgItemIcon", Add<Image>("ImageItemIcon", panel).gameObject),
                ("m_buttonGacha", On(Add<Button>("ButtonGacha", canvas), draw.PlayGacha).gameObject),
                ("m_imgPanelNormal", Pic("PanelNormal", panel)), ("m_imgPanelRare", Pic("PanelRare", panel)),
                ("m_imgPanelGekiRare", Pic("PanelGekiRare", panel)), ("m_imgPanelChoGekiRare", Pic("PanelChoGekiRare", panel)),
                ("m_imgNew", Pic("ImageNew", panel)),
                ("m_imgNormal", Pic("ImageNormal", panel)), ("m_imgRare", Pic("ImageRare", panel)),
                ("m_imgGekiRare", Pic("ImageGekiRare", panel)), ("m_imgChoGekiRare", Pic("ImageChoGekiRare", panel)),
                ("m_imgRareStar1", Pic("Star1", panel)), ("m_imgRareStar2", Pic("Star2", panel)),
                ("m_imgRareStar3", Pic("Star3", panel)), ("m_imgRareStar4", Pic("Star4", panel)),
                ("m_presentBox", Pic("PresentBox", canvas)),
                ("m_presentBoxEffect", Pic("PresentBoxEffect", canvas)),
                ("m_presentBoxDestroyEffect", Pic("PresentBoxDestroyEffect", canvas)));
        }
    }
}
