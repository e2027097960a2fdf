/*
 * Plays single-player stages against the CPU fighter and checks the countdown, moves, gauges,
 * stuns, ring-outs, pause and cameras through the scene objects, the Animator states and the
 * printed log. Each test opens a stage with Stage, passing play: false when the countdown itself
 * is checked. It drives the player with button presses or by setting EvroRexAction's input flags.
 * The CPU is either left to its own choices or driven through Cpu's methods. The fixed waits
 * follow the lengths of the game's animations and sequences.
 */
using System;
using EvroRex;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The single-player hip-sumo stage (EvroRex_Single) against the CPU.</summary>
    public class FightTests : SumoPlay
    {
        /// <summary>
        /// Normal stage 3 loaded without play: the opponent's outfit, the texts and the audience
        /// are set before the countdown, and the battle text clears during it. Play begins between
        /// 5.3 (0.5 + 3 + 1.8) and 5.5 after loading.
        /// </summary>
        [Fact]
        public void StartingAStageDressesTheOpponentAndCountsDown()
        {
            Stage(TournamentInformation.DifficultyType.Normal, 3, play: false);
            Assert.Equal("Rock Girl 2", Text("TextDifficulty"));
            Assert.Equal("SpawnPoint", p2.transform.parent.name);
            // Hair and tops are chosen by activation: the second top is active and the first is
            // inactive.
            Assert.True(p2.FindDeep("hair03", true).activeSelf && p2.FindDeep("c02_top", true).activeSelf);
            Assert.False(p2.FindDeep("c01_top", true).activeSelf);
            Assert.Equal(("REI ASHIGAKI", "STAGE 3", "Round 1"), (Text("TextPlayerName"), Text("TextLevel"), Text("TextRoundInfo")));
            Assert.Equal("予選 第3試合\n <color='orange'>VS</color> Rock Girl 2", Text("TextBattleInfo"));
            Assert.NotNull(GameObject.Find("Audience1"));
            // Only the first audience group is present in this stage.
            Assert.Null(GameObject.Find("Audience2"));
            Do("wait 0.5");
            Assert.NotNull(GameObject.Find("EffectCountDown(Clone)"));
            Do("wait 3");
            Assert.Equal("", Text("TextBattleInfo"));
            Do("wait 1.8");
            Assert.False(GamePlayManager.NowPlaying);
            Do("wait 0.2");
            Assert.True(GamePlayManager.NowPlaying);
            Assert.Null(GameObject.Find("EffectCountDown(Clone)"));
            Do("wait 0.1");
            // The time text is filled only once play has run for a moment.
            Assert.NotEqual("", Text("TextTimeInfo"));
        }

        /// <summary>
        /// A press the code refuses would print a [host] line, so the absence of [host] shows that
        /// attack and dodge were both accepted at the opening frame.
        /// </summary>
        [Fact]
        public void TheFightersActOnlyWhenTheCodeLetsThem()
        {
            Stage();
            Do("wait 0.0167");
            // The big-attack button stays hidden at the start of a stage.
            Assert.False(Shown("ButtonBigAttack"));
            float stamina = Gauge("StaminaSlider1P");
            Do("press ButtonAttack", "press ButtonDodge", "wait 0.1");
            Assert.False(Printed("[host]"));
            // Attack pressed before dodge in the same instant leaves the player in HipAttack.
            Assert.True(In(p1, "HipAttack"));
            Do("wait 0.4");
            Assert.Equal("1 <size=25><color=yellow>COMBO!</color></size>", Text("TextCombo1P"));
            // One landed hip attack leaves the CPU's stun gauge at 90, starts the combo at 1 and
            // adds at least 20 stamina.
            Assert.Equal(90, Gauge("StunSlider2P"));
            Assert.True(Gauge("StaminaSlider1P") >= stamina + 20);
            Assert.True(Printed("[sound] m_attack "));
            // The CPU answers with one of its own attacks afterwards.
            Until(() => In(p2, "HipAttack") || In(p2, "HipAttackBig_Ready"));
        }

        /// <summary>
        /// A second HipAttack call while the first is still under way plays no second swing sound.
        /// </summary>
        [Fact]
        public void AnAttackUnderWayRefusesAnother()
        {
            Stage();
            Cpu.HipAttack(0);
            Do("wait 0.2");
            Cpu.HipAttack(0);
            Assert.Single(Runner.Log.FindAll(l => l.StartsWith("[sound] m_attackSwing")));
        }

        /// <summary>
        /// Guarding the CPU's attack keeps the combo going and leaves its stun gauge at 95, against
        /// 90 after a landed hit. A dodge at the very start of the CPU's next attack flashes the
        /// manga filter and fills stamina to 100.
        /// </summary>
        [Fact]
        public void AGuardAndACleanDodgeAnswerTheCpusAttacks()
        {
            Stage();
            Until(() => In(p2, "HipAttack"));
            Do("press ButtonGuard", "wait 0.7");
            Assert.True(Printed("[sound] m_guard"));
            Assert.Equal("<size=30>コンボ継続</size>", Text("TextCombo1P"));
            Assert.Equal(95, Gauge("StunSlider2P"));
            // normalizedTime below 0.1 on Animator layer 1 catches the CPU's attack in its first
            // tenth, the moment the dodge is pressed.
            Until(() => In(p2, "HipAttack") && p2.GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).normalizedTime < 0.1f);
            Do("press ButtonDodge", "wait 0.5");
            Assert.True(Printed("[sound] m_audienceVoice2"));
            Assert.True(Find<CameraFilterPack_Drawing_Manga_FlashWhite>("CameraCenter").enabled);
            Assert.Equal(100, Gauge("StaminaSlider1P"));
        }

        /// <summary>
        /// With the player guarding and the attack input held on, the CPU sets its Guard flag,
        /// holds it at least 0.6 and drops it within 1 more, twice in a row.
        /// </summary>
        [Fact]
        public void TheCpuHoldsEachGuardAgainstTheAttacksItSees()
        {
            Stage();
            var me = p1.GetComponent<EvroRexAction>();
            Find<StaminaManager>("StaminaSlider1P").IncreaseStamina(100);
            me.HipGuardON();
            me.HandlingInput_Attack = true; // an attack that lands on nothing, seen on every pass
            Func<bool> guarding = () => p2.GetComponent<Animator>().GetBool("Guard");
            for (int guard = 1; guard <= 2; guard++)
            {
                Until(guarding, 3);
                Do("wait 0.6");
                Assert.True(guarding());
                // The guard must end within 1, so the CPU does not keep guarding for as long as
                // the attack input stays on.
                Until(() => !guarding(), 1);
            }
        }

        /// <summary>
        /// Emptying the CPU's stun gauge shows the stun message, image, state and sound, and the
        /// gauge is full again once the stun wears off.
        /// </summary>
        [Fact]
        public void AStunShowsItsMessageAndWearsOff()
        {
            Stage();
            Cpu.DamageOfStun(100, 0);
            Do("wait 0.1");
            Assert.Equal("Now Stunning!", Text("TextStun2P"));
            Assert.NotNull(GameObject.Find("ImageStun2P"));
            Assert.True(In(p2, "Stun"));
            Assert.True(Printed("[sound] m_pinch"));
            Until(() => !In(p2, "Stun"), 6);
            Assert.Equal(100, Gauge("StunSlider2P"));
        }

        /// <summary>
        /// Held at height 0.5 for ten frames of 1/60, the CPU goes into BlowOff. Its animation has
        /// already run past a tenth, which shows it was started once and not restarted on each
        /// frame.
        /// </summary>
        [Fact]
        public void AFighterHighAboveTheRingIsBlownOffOnce()
        {
            Stage();
            for (int frame = 0; frame < 10; frame++)
            {
                p2.transform.position = new Vector3(0.35f, 0.5f, 0);
                Do("wait 0.0167");
            }
            Assert.True(In(p2, "BlowOff"));
            Assert.True(p2.GetComponent<Animator>().GetCurrentAnimatorStateInfo(1).normalizedTime > 0.1f);
        }

        /// <summary>
        /// On Hard stage 5 the CPU dodges to the right from a big attack in both rounds.
        /// </summary>
        [Fact]
        public void TheTopCpuDodgesEveryBigAttack()
        {
            Stage(TournamentInformation.DifficultyType.Hard, 5);
            Assert.Equal("Special Force", Text("TextDifficulty"));
            for (int round = 1; round <= 2; round++)
            {
                if (round == 2)
                {
                    Until(() => GameObject.Find("ButtonNextRound") != null);
                    Do("press ButtonNextRound");
                    Until(() => GamePlayManager.NowPlaying, 5);
                }
                // Both fighters must be idle first, so the big attack is begun from a neutral
                // state.
                Until(() => p1.GetComponent<EvroRexAction>().IsIdling() && Cpu.IsIdling());
                BigAttack();
                Until(() => In(p2, "DodgeRight"), 3);
            }
        }

        /// <summary>
        /// While the player's big-attack input stays on, the CPU is still idling 2 after play
        /// starts. Once the input is released it leaves idle within 2.
        /// </summary>
        [Fact]
        public void TheTopCpuWaitsOnlyOneAndAHalfSecondsForABigAttackThatNeverReadies()
        {
            Stage(TournamentInformation.DifficultyType.Hard, 5, play: false);
            var me = p1.GetComponent<EvroRexAction>();
            me.HandlingInput_AttackBig = true;
            Until(() => GamePlayManager.NowPlaying);
            Do("wait 2");
            Assert.True(Cpu.IsIdling());
            me.HandlingInput_AttackBig = false;
            Until(() => !Cpu.IsIdling(), 2);
        }

        /// <summary>
        /// A big attack that knocks the CPU out names it as out of field, then shows the win, the
        /// splash, the finish cameras and the player's first star.
        /// </summary>
        [Fact]
        public void ARingOutEndsTheRound()
        {
            Stage();
            var cpuName = Text("TextDifficulty");
            BigAttack();
            Until(() => Text("TextResult") != "");
            Assert.Equal(cpuName + " is Out of Field!", Text("TextResult"));
            // OnTheBlowing is true while the CPU is still flying out.
            Assert.True(p2.GetComponent<PlayerStatusManager>().OnTheBlowing());
            Until(() => Text("TextResult") == "You Win!");
            Assert.True(Printed("[sound] m_splash"));
            Assert.True(Find<Camera>("FinishCameraRight").enabled);
            Until(() => GameObject.Find("ButtonNextRound") != null, 3);
            Assert.NotNull(GameObject.Find("CanvasBase/WinStars1P/Star1"));
            Assert.Null(GameObject.Find("CanvasBase/WinStars2P/Star1"));
            Assert.True(Find<Camera>("RoundFinishCamera").enabled);
            Assert.True(Printed("[tween] MoveCameraOnRoundFinish"));
        }

        /// <summary>
        /// Moving the player to x −3.5 puts it off the ring, so the round is lost and the CPU gets
        /// the star.
        /// </summary>
        [Fact]
        public void FallingOffTheRingLosesTheRound()
        {
            Stage();
            p1.transform.position = new Vector3(-3.5f, 0, 0);
            Until(() => Text("TextResult") == "Player is Out of Field!", 3);
            Until(() => Text("TextResult") == "You Loose...");
            Assert.True(p1.GetComponent<PlayerStatusManager>().OnTheWater());
            Until(() => GameObject.Find("ButtonNextRound") != null, 3);
            Assert.NotNull(GameObject.Find("CanvasBase/WinStars2P/Star1"));
        }

        /// <summary>
        /// Winning round 1 resets the fighters for round 2 behind a countdown. Winning the stage
        /// loads stage 2 with the next opponent, and the run carries over.
        /// </summary>
        [Fact]
        public void TheNextRoundAndTheNextStageStartAgain()
        {
            Stage();
            var first = Text("TextDifficulty");
            BigHit();
            Until(() => GameObject.Find("ButtonNextRound") != null);
            Do("press ButtonNextRound");
            Assert.Equal("Round 2", Text("TextRoundInfo"));
            // The CPU is back at its spawn position for round 2.
            Assert.Equal(new Vector3(0.35f, 0, 0), p2.transform.position);
            Assert.False(GamePlayManager.NowPlaying);
            Until(() => GamePlayManager.NowPlaying, 5);
            BigHit();
            Until(() => GameObject.Find("ButtonNextLevel") != null);
            Assert.Equal("Next Battle!", Text("TextResult"));
            Assert.Null(GameObject.Find("ButtonGoToAward"));
            Do("press ButtonNextLevel", "wait 1.5");
            Assert.True(Printed("[scene] EvroRex_Single"));
            Assert.Equal(("STAGE 2", "City Girl 1"), (Text("TextLevel"), Text("TextDifficulty")));
            // After the scene load there is still exactly one TournamentInformation, and
            // lstAppearanceCPU holds both opponents met so far.
            Assert.Single(UnityEngine.Object.FindObjectsOfType<TournamentInformation>());
            Assert.Equal(new[] { first, "City Girl 1" }, GamePlayManager.lstAppearanceCPU);
            (p1, p2) = (GameObject.FindGameObjectWithTag("Player1"), GameObject.FindGameObjectWithTag("Player2"));
            // The scene load replaced the fighters, so p1 and p2 were fetched again by tag just
            // above before fighting again.
            Until(() => GamePlayManager.NowPlaying, 8);
            Assert.Equal("", Text("TextResult"));
            BigHit();
            Until(() => Text("TextResult") == "You Win!");
        }

        /// <summary>
        /// Pause sets timeScale to 0 and freezes the fighters, and resume restores 1. Drop-out
        /// resets stage, round and time scale, then goes to the lobby.
        /// </summary>
        [Fact]
        public void PauseStopsTheGameAndDropOutClearsTheRun()
        {
            Stage(stage: 2);
            var crowd = Find<AudienceManager>("AudienceManager");
            // The crowd is turned off by hand to show that resume leaves it as it was.
            crowd.enabled = false;
            Do("press ButtonPause");
            Assert.Equal(0, Time.timeScale);
            Assert.NotNull(GameObject.Find("CanvasPause"));
            Assert.False(Find<Pauser>("Stage").enabled);
            Assert.True(Find<Light>("Directional Light").enabled);
            var at = p2.transform.position;
            Do("wait 2");
            // The CPU has not moved after 2 while paused.
            Assert.Equal(at, p2.transform.position);
            Do("press ButtonResume");
            Assert.Equal(1, Time.timeScale);
            Assert.Null(GameObject.Find("CanvasPause"));
            Assert.True(Find<Pauser>("Stage").enabled);
            // Resume re-enables the Pauser but does not turn the crowd back on.
            Assert.False(crowd.enabled);
            Do("press ButtonPause", "press ButtonDropOut");
            // Dropping out resets the run to stage 1, round 1, not playing, and time scale 1 at
            // once.
            Assert.Equal((1, 1, false, 1f), (GamePlayManager.StageNo, GamePlayManager.RoundNo, GamePlayManager.NowPlaying, Time.timeScale));
            Assert.Equal("STAGE 1", Text("TextLevel"));
            Do("wait 1.5");
            Assert.True(Printed("[scene] EvroRex_Lobby"));
        }

        /// <summary>
        /// The side camera chosen with SwitchCamera stays active across the next round, and its
        /// target follows the midpoint of the two fighters.
        /// </summary>
        [Fact]
        public void TheChosenCameraIsKeptAndFollowsTheFighters()
        {
            Stage();
            Do("press CameraManager.SwitchCamera");
            Assert.Equal(1, GamePlayManager.NowCameraIndex);
            Assert.True(Find<Camera>("CameraSide").enabled);
            Assert.False(Find<Camera>("CameraCenter").enabled);
            BigHit();
            Until(() => Shown("ButtonNextRound"));
            Do("press ButtonNextRound");
            Assert.True(Find<Camera>("CameraSide").enabled);
            Until(() => GamePlayManager.NowPlaying, 5);
            Do("wait 1");
            var target = GameObject.Find("CameraTarget").transform.position;
            var middle = Vector3.Lerp(p1.transform.position, p2.transform.position, 0.5f);
            // Only x and z are compared, so the target's height may differ from the midpoint's.
            Assert.Equal((middle.x, middle.z), (target.x, target.z));
        }
    }
}
