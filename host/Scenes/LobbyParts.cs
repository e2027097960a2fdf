// Parts of the lobby (EvroRex_Lobby): the how-to pages and the game music.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>"HowTo" with its button and "PanelHowTo" of three pages (image and text each),
        /// and "GameMusicManager" with its three tracks.</summary>
        static void HowToAndMusic(GameObject canvas)
        {
            var howTo = Add<HowTo>("HowTo", canvas);
            On(Add<Button>("ButtonHowTo", canvas), howTo.ShowHowTo);
            var panel = Obj("PanelHowTo", canvas);
            var pages = new HowTo.HowToData[3];
            for (int i = 0; i < pages.Length; i++)
            {
                var img = Add<Image>("ImageHowTo" + (i + 1), panel);
                img.sprite = Asset<Sprite>("howto_" + (i + 1));
                var text = Txt("TextHowTo" + (i + 1), panel);
                text.text = $"How to play ({i + 1}/{pages.Length})";
                pages[i] = new HowTo.HowToData { img = img.gameObject, text = text.gameObject };
            }
            On(Add<Button>("ButtonHowToNext", panel), howTo.ShowNextHowTo);
            Set(howTo, ("m_panel", panel), ("m_howToDatas", pages));

            var music = Add<GameMusicManager>("GameMusicManager");
            Add<AudioSource>(music.gameObject);
            Set(music, ("playOnAwake", true),
                ("beforePlayingMusic", Asset<AudioClip>("BeforePlayingMusic")),
                ("nowPlayingMusic", Asset<AudioClip>("NowPlayingMusic")),
                ("afterPlayingMusic", Asset<AudioClip>("AfterPlayingMusic")));
        }
    }
}
