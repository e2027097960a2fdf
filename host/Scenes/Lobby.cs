// The lobby: the difficulty select (with "TournamentInformationManager", kept across scenes), the reward
// ad button, the idle income, the player status and record texts, the money shop, the how-to pages and
// the game music (LobbyParts.cs).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the lobby. Tournament is made first, so the difficulty chosen here lands in the
        /// copy that is kept across scenes. The level select wires each difficulty button to its
        /// start method and then to the scene change. The reward ad, idle income, status, record
        /// and shop parts follow, each with its texts created beside the component that fills them.
        /// The shop's Purchaser plays sounds through the global SoundEffectManager, not the EvroRex
        /// one.
        /// </summary>
        [Scene("EvroRex_Lobby")]
        static void Lobby()
        {
            Common();
            var buttons = Buttons();
            // This is the copy the single stage keeps when the lobby was visited first.
            Tournament();
            var canvas = Obj("Canvas");
            HowToAndMusic(canvas);
            On(Add<Button>("ButtonBack", canvas), buttons.GoToTitle);

            var select = Obj("PanelLevelSelect", canvas);
            var levels = Add<LevelSelector>(select);
            // Each difficulty button gets two listeners, first the level's start method and then
            // the scene change; the lock images use sprites of their own names.
            Set(levels,
                ("m_button_Easy", On(Add<Button>("ButtonEasy", select), levels.StartEasy, buttons.GoToEvroRexSingleWithAds)),
                ("m_button_Normal", On(Add<Button>("ButtonNormal", select), levels.StartNormal, buttons.GoToEvroRexSingleWithAds)),
                ("m_button_Hard", On(Add<Button>("ButtonHard", select), levels.StartHard, buttons.GoToEvroRexSingleWithAds)),
                ("m_imgLock_Easy", Pic("ImageLockEasy", select)),
                ("m_imgLock_Normal", Pic("ImageLockNormal", select)),
                ("m_imgLock_Hard", Pic("ImageLockHard", select)));
            // Endless has a button but no LevelSelector field, unlike the three difficulties.
            On(Add<Button>("ButtonEndless", select), levels.StartEndless, buttons.GoToEvroRexSingleWithAds);

            // The bonus manager is created before its Set so its ShowRewardAd can be bound to the
            // reward button in the same call.
            var bonus = Add<BonusManager>("BonusManager", canvas);
            Set(bonus, ("m_buttonReward", On(Add<Button>("ButtonReward", canvas), bonus.ShowRewardAd)), ("m_textResult", Txt("TextRewardResult", canvas)));
            Set(Add<EarnMoney>("EarnMoney", canvas), ("textMoney", Txt("TextEarnMoney", canvas)));

            var status = Obj("PanelStatus", canvas);
            Set(Add<ShowPlayerStatus>(status),
                ("labelLevel", Txt("LabelLevel", status, "SweetDevilレベル")), ("textLevel", Txt("TextLevel", status)),
                ("labelNextExp", Txt("LabelNextExp", status, "次のレベルまでの経験値")), ("textNextExp", Txt("TextNextExp", status)),
                ("labelTotalEarnMoney", Txt("LabelTotalEarnMoney", status, "メンズ送金の合計")), ("textTotalEarnMoney", Txt("TextTotalEarnMoney", status)),
                ("labelTotalEarnMoneyUnit", Txt("LabelTotalEarnMoneyUnit", status)));

            // Every record but the version, which sits in the title's option panel.
            var records = Obj("PanelRecord", canvas);
            // Every SetType but Version gets a text named after it, so HasMoney gives
            // "TextHasMoney".
            foreach (var type in Enum.GetValues<SetTextOfRecord.SetType>().Where(t => t != SetTextOfRecord.SetType.Version))
                Set(Add<SetTextOfRecord>(Txt("Text" + type, records).gameObject), ("type", type));

            var se = Obj("SoundEffectManager");
            Add<AudioSource>(se);
            // Purchaser's soundMgr is the global SoundEffectManager on its own object, a different
            // type from EvroRex.SoundEffectManager.
            var purchaser = Set(Add<CompleteProject.Purchaser>("Purchaser"), ("soundMgr", Add<SoundEffectManager>(se)));
            Add<MyIAPManager>("MyIAPManager");
            var shop = Obj("PanelShop", canvas);
            On(Add<Button>("ButtonMoney30K", shop), purchaser.Buy_Money_30K);
            On(Add<Button>("ButtonMoney100K", shop), purchaser.Buy_Money_100K);
            On(Add<Button>("ButtonMoney300K", shop), purchaser.Buy_Money_300K);
        }
    }
}
