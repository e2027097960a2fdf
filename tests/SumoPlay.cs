// What the hip-sumo tests are made with: a stage of EvroRex_Single started as the lobby leaves the run,
// and the player's moves that win or lose a round.
using System;
using EvroRex;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public abstract class SumoPlay : Play
    {
        protected GameObject p1, p2;
        protected EvroRexAction Cpu => p2.GetComponent<EvroRexAction>();

        /// <summary>Starts a stage as the lobby leaves the run (difficulty on the kept tournament object,
        /// stage number), and waits until play begins unless told not to.</summary>
        protected void Stage(TournamentInformation.DifficultyType difficulty = TournamentInformation.DifficultyType.Easy, int stage = 1, bool play = true)
        {
            GamePlayManager.StageNo = stage;
            GamePlayManager.lstAppearanceCPU = null;
            GamePlayManager.NowCameraIndex = 0;
            GamePlayManager.NowPlaying = GamePlayManager.IsGameFinish = false;
            GamePlayManager.TotalTimeInAllGame = GamePlayManager.TotalScoreValueInAllGame = GamePlayManager.TotalRankInAllGame = 0;
            Start("EvroRex_Single");
            UnityEngine.Random.InitState(3);
            Find<TournamentInformation>("TournamentInformationManager").Difficulty = difficulty;
            Do("wait 0.1");
            p1 = GameObject.FindGameObjectWithTag("Player1");
            p2 = GameObject.FindGameObjectWithTag("Player2");
            if (play) Until(() => GamePlayManager.NowPlaying);
        }

        /// <summary>Runs frames until the condition holds (at most the given seconds).</summary>
        protected static void Until(Func<bool> done, float seconds = 20)
        {
            for (float t = 0; !done(); t += 1 / 60f)
            {
                Assert.True(t < seconds, "timed out");
                Runner.Exec("wait 0.0167");
            }
        }

        protected static string Text(string name) => Find<Text>(name).text;
        protected static float Gauge(string name) => Find<Slider>(name).value;
        protected static bool In(GameObject fighter, string state) => fighter.GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).IsName(state);
        protected static bool Shown(string name) => GameObject.Find(name) != null;

        /// <summary>The player's power gauge fills, its button shows at the next frame and is tapped.</summary>
        protected void BigAttack()
        {
            Find<StaminaManager>("StaminaSlider1P").IncreaseStamina(100);
            Do("wait 0.0167", "press ButtonBigAttack");
        }

        /// <summary>The player fills the power gauge and lands a big hip attack (again if the CPU got away):
        /// the CPU flies off the ring into the water. A CPU that dodges every big attack is stunned first,
        /// as the player's hits would leave it.</summary>
        protected void BigHit(bool stun = false)
        {
            for (int tries = 0; p2.transform.position.magnitude < 3; tries++)
            {
                Assert.True(tries < 5, "no big hit landed");
                Until(() => p1.GetComponent<EvroRexAction>().IsIdling());
                if (stun) Cpu.DamageOfStun(100, 0);
                BigAttack();
                Do("wait 2");
            }
            Until(() => p2.GetComponent<PlayerStatusManager>().OnTheWater());
        }

        /// <summary>Plays the stage's rounds to its end: won by big hits, or lost by stepping off the ring;
        /// the next round is started from its button.</summary>
        protected void Rounds(bool win, int rounds = 2, bool stun = false)
        {
            for (int round = 1; round <= rounds; round++)
            {
                if (round > 1)
                {
                    Until(() => Shown("ButtonNextRound"));
                    Do("press ButtonNextRound");
                    Until(() => GamePlayManager.NowPlaying, 8);
                }
                if (win) BigHit(stun);
                else p1.transform.position = new Vector3(-3.5f, 0, 0);
                Until(() => Text("TextResult") == (win ? "You Win!" : "You Loose..."));
            }
        }
    }
}
