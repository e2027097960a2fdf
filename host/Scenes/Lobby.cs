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
        [Scene("EvroRex_Lobby")]
        static void Lobby()
        {
            Common();
            Buttons();
            Tournament();
            var canvas = Obj("Canvas");
            HowToAndMusic(canvas);

            var select = Obj("PanelLevelSelect", canvas);
            Set(Add<LevelSelector>(select),
                ("m_button_Easy", Add<Button>("ButtonEasy", select)),
                ("m_button_Normal", Add<Button>("ButtonNormal", select)),
                ("m_button_Hard", Add<Button>("ButtonHard", select)),
                ("m_imgLock_Easy", Pic("ImageLockEasy", select)),
                ("m_imgLock_Normal", Pic("ImageLockNormal", select)),
                ("m_imgLock_Hard", Pic("ImageLockHard", select)));
            Add<Button>("ButtonEndless", select);

            Set(Add<BonusManager>("BonusManager", canvas),
                ("m_buttonReward", Add<Button>("ButtonReward", canvas)), ("m_textResult", Txt("TextRewardResult", canvas)));
            Set(Add<EarnMoney>("EarnMoney", canvas), ("textMoney", Txt("TextEarnMoney", canvas)));

            var status = Obj("PanelStatus", canvas);
            Set(Add<ShowPlayerStatus>(status),
                ("labelLevel", Txt("LabelLevel", status)), ("textLevel", Txt("TextLevel", status)),
                ("labelNextExp", Txt("LabelNextExp", status)), ("textNextExp", Txt("TextNextExp", status)),
                ("labelTotalEarnMoney", Txt("LabelTotalEarnMoney", status)), ("textTotalEarnMoney", Txt("TextTotalEarnMoney", status)),
                ("labelTotalEarnMoneyUnit", Txt("LabelTotalEarnMoneyUnit", status)));

            // Every record but the version, which sits in the title's option panel.
            var records = Obj("PanelRecord", canvas);
            foreach (var type in Enum.GetValues<SetTextOfRecord.SetType>().Where(t => t != SetTextOfRecord.SetType.Version))
                Set(Add<SetTextOfRecord>(Txt("Text" + type, records).gameObject), ("type", type));

            var se = Obj("SoundEffectManager");
            Add<AudioSource>(se);
            Set(Add<CompleteProject.Purchaser>("Purchaser"), ("soundMgr", Add<SoundEffectManager>(se)));
            Add<MyIAPManager>("MyIAPManager");
        }
    }
}
