/*
 * Drives the two-player networked match through its buttons and keys, and checks what each side
 * sees. It covers hosting, serving alone, joining, the start countdown, attacks between the two
 * fighter copies, the finish screen, restart and the camera switch. The helpers at the top read
 * state by object name, so every test depends on the fixed Player_4 and Player_5 ids. HostAndJoin
 * is the common setup. With play left true it also starts the game and waits past the countdown,
 * so both fighters are already playing when a test begins.
 */
using EvroRex;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    /// <summary>The two-player match (EvroRex_Multi). Ids: the scene's three networked objects get
    /// 1-3, so the host's fighter is Player_4 and the joined client's Player_5.</summary>
    public class NetTests : Play
    {
        /// <summary>
        /// Looked up anew on every use, so a test that starts the scene again reads the manager of
        /// the current load and not one from an earlier load.
        /// </summary>
        static GamePlayManager4Net Game => Find<GamePlayManager4Net>("GameManager");
        static string Info => Find<Text>("TextInfo").text;
        /// <summary>
        /// Checks animator layer 1, not the base layer, so a state name matches only while that
        /// layer plays it; for example, In("Player_4", "HipAttack") is true right after Space is
        /// pressed.
        /// </summary>
        static bool In(string fighter, string state) => Find<Animator>(fighter).GetCurrentAnimatorStateInfo(1).IsName(state);
        /// <summary>
        /// Reads the material colour of the HairFront child; the tests expect Color.red on the
        /// joined fighter and Color.white on the host's.
        /// </summary>
        static Color Hair(string fighter) => GameObject.Find(fighter).transform.Find("HairFront").GetComponent<Renderer>().material.color;

        void HostAndJoin(bool play = true)
        {
            Start("EvroRex_Multi");
            // The client joins through the NetworkManager's StartClient only after the host is up,
            // so the second fighter spawns as Player_5.
            Do("wait 0.1", "press ButtonHost", "wait 0.1", "press NetworkManager.StartClient", "wait 0.1");
            // 4.1 seconds covers the countdown: GameStartSetsUp... shows that play begins between
            // 3.6 and 4.1 s after the start press.
            if (play) Do("press ButtonStart", "wait 4.1");
        }

        [Fact]
        public void HostWaitsAndTheJoinedClientsFighterGetsRedHair()
        {
            Start("EvroRex_Multi");
            Do("wait 0.1", "press ButtonHost", "wait 0.1");
            // Hosting removes the title canvas and shows the waiting line until a second player
            // joins.
            Assert.Null(GameObject.Find("CanvasTitle"));
            Assert.Equal("プレイヤー待ち受け中…", Info);
            var host = GameObject.Find("Player_4");
            // Only the host's own fighter has its control script and its PlayerCamera enabled.
            Assert.True(host.GetComponent<NetworkIdentity>().isLocalPlayer);
            Assert.True(host.GetComponent<PlayerControlManager>().enabled);
            Assert.True(host.transform.Find("PlayerCamera").GetComponent<Camera>().enabled);

            Do("press NetworkManager.StartClient", "wait 0.1");
            // On the host the joined fighter is a remote copy, yet it still gets red hair while
            // the host's stays white.
            Assert.False(GameObject.Find("Player_5").GetComponent<NetworkIdentity>().isLocalPlayer);
            Assert.Equal(Color.red, Hair("Player_5"));
            Assert.Equal(Color.white, Hair("Player_4"));
        }

        [Fact]
        public void ServerRunsWithoutALocalPlayer()
        {
            Start("EvroRex_Multi");
            Do("wait 0.1", "press ButtonServer", "wait 0.1");
            Assert.Equal("プレイヤー待ち受け中…", Info);
            // A server-only start spawns no fighter: nothing is tagged Player1 and ClientScene has
            // no local players.
            Assert.Empty(GameObject.FindGameObjectsWithTag("Player1"));
            Assert.Empty(ClientScene.localPlayers);

            // with no fighter of its own, a tap on ButtonAttack does nothing
            Do("press ButtonAttack", "press ButtonGuard");
            Assert.True(Printed("Guard Button"));
        }

        [Fact]
        public void GameStartSetsUpTheOwnFighterAndPlaysAfterTheCountdown()
        {
            HostAndJoin(play: false);
            Do("press ButtonStart");
            // Right after start the info line names the own fighter; the set-up log line for it
            // must appear only once, which is checked after play begins.
            Assert.Equal("[player]Player_4", Info);
            Do("wait 1.1");
            Assert.NotNull(GameObject.Find("EffectCountDown(Clone)"));
            Do("wait 2.5");
            Assert.False(Game.NowPlaying);
            Do("wait 0.5");
            Assert.True(Game.NowPlaying);
            Assert.True(In("Player_4", "EvroRex_Idle"));
            // the host set up once: one countdown, gone after it
            Assert.Single(Host.Runner.Log.FindAll(l => l.StartsWith("[log] player =>")));
            Do("wait 2.5");
            Assert.Null(GameObject.Find("EffectCountDown(Clone)"));
        }

        [Fact]
        public void GameStartWithOnePlayerWaitsForTheOther()
        {
            Start("EvroRex_Multi");
            // With only the host connected, start is refused: well past the 4.1 s countdown, the
            // line reports that players are missing and play never begins.
            Do("wait 0.1", "press ButtonHost", "wait 0.1", "press ButtonStart", "wait 4.5");
            Assert.Equal("プレイヤーが揃っていません。", Info);
            Assert.False(Game.NowPlaying);
        }

        [Fact]
        public void RestartAfterTheOtherLeftKeepsWaitingForThem()
        {
            HostAndJoin();
            // Destroying Player_5 removes the other fighter; restart then reports the missing
            // player, while NowPlaying stays true from the game already under way.
            Object.Destroy(GameObject.Find("Player_5"));
            Do("wait 0.1", "press ButtonRestart", "wait 0.1");
            Assert.Equal("プレイヤーが揃っていません。", Info);
            Assert.True(Game.NowPlaying);
        }

        [Fact]
        public void KeysAndTheFiveButtonsDriveOnlyTheLocalFighter()
        {
            HostAndJoin();
            // Space attacks with the host's fighter only; Player_5 stays idle.
            Do("key Space");
            Assert.True(In("Player_4", "HipAttack"));
            Assert.True(In("Player_5", "EvroRex_Idle"));
            // A second Space 0.2 s into the attack adds no second swing sound, so the running
            // attack is not started again.
            Do("wait 0.2", "key Space");
            Assert.Single(Host.Runner.Log.FindAll(l => l.StartsWith("[sound] m_attackSwing")));
            Do("wait 0.9", "key F");
            Assert.True(In("Player_4", "DodgeRight"));
            Do("wait 0.9", "press ButtonGuard");
            Assert.True(In("Player_4", "EvroRex_Guard"));
            Do("wait 0.6", "press ButtonAttack");
            Assert.True(In("Player_4", "HipAttack"));
            // Without enough stamina the big attack is refused with an error sound and the fighter
            // stays idle; setting StaminaSlider1P to 100 lets it enter its ready state.
            Do("wait 1.1", "press ButtonBigAttack");
            Assert.True(In("Player_4", "EvroRex_Idle"));
            Assert.True(Printed("[sound] m_error"));
            Find<Slider>("StaminaSlider1P").value = 100;
            Do("press ButtonBigAttack");
            Assert.True(In("Player_4", "HipAttackBig_Ready"));
            Do("wait 3", "press ButtonBigAttackFaint");
            Assert.True(In("Player_4", "AttackBigFaint"));
            Do("wait 1.8", "press ButtonDodge");
            Assert.True(In("Player_4", "DodgeRight"));
            // Calling Guard on Player_5's control script from the host leaves that fighter idle,
            // because the keys and buttons drive only the local fighter.
            Do("wait 0.7", "press Player_5:PlayerControlManager.Guard");
            Assert.True(In("Player_5", "EvroRex_Idle"));
        }

        [Fact]
        public void ANormalHitOnTheOtherCopyHealsTheAttackerAndShowsTheEffect()
        {
            HostAndJoin();
            // 0.6 s after Space, the hip attack has reached Player_5, which plays Hit.
            Do("key Space", "wait 0.6");
            Assert.True(Printed("[log] [Hit!!]"));
            Assert.True(In("Player_5", "Hit"));
            // After the hit the attacker's stamina slider reads 20, and its DodgeArea already
            // reports dodging.
            Assert.Equal(20, Find<Slider>("StaminaSlider1P").value);
            Assert.NotNull(GameObject.Find("Player_4/HipAttack/EffectHit(Clone)"));
            Assert.True(Find<DodgeManager4Net>("Player_4/DodgeArea").NowDodging());
        }

        [Fact]
        public void AGuardKnocksTheAttackerBackAndAChargedAttackCountersANormalOne()
        {
            HostAndJoin();
            var other = Find<EvroRexAction4Net>("Player_5");
            // The defender starts at 10 stamina; a guarded hit raises it to 40 and knocks the
            // attacker back.
            Find<Slider>("StaminaSlider2P").value = 10;
            other.HipGuardON();
            Do("key Space", "wait 0.6");
            Assert.True(Printed("[log] [Guard...]"));
            Assert.True(In("Player_4", "KnockBack"));
            Assert.Equal(40, Find<Slider>("StaminaSlider2P").value);
            Assert.NotNull(GameObject.Find("Player_4/HipAttack/EffectGuard(Clone)"));

            other.HipGuardOFF();
            Find<Slider>("StaminaSlider1P").value = 100;
            // the other's attack starts so that it meets the charged one just before it shoots
            Do("wait 1", "press ButtonBigAttack", "wait 0.72");
            other.HipAttack(0);
            Do("wait 0.6");
            Assert.True(Printed("[log] [Counter Hit!!]"));
            // Stamina was set to 100 before the charge and reads 30 after the counter hit.
            Assert.Equal(30, Find<Slider>("StaminaSlider1P").value);
            Assert.NotNull(GameObject.Find("Player_4/HipAttack/EffectCounter(Clone)"));
        }

        [Fact]
        public void ABigHitThrowsTheOwnFighterIntoTheWaterAndItsScreenShowsALoss()
        {
            HostAndJoin();
            var other = Find<EvroRexAction4Net>("Player_5");
            // The other fighter first lands a normal hit. After 1.2 s it gets full stamina for the
            // big attack, and 3 s later Player_4 has landed in the water and counts as dead.
            other.HipAttack(0);
            Do("wait 1.2");
            Find<Slider>("StaminaSlider2P").value = 100;
            other.HipAttackBig();
            Do("wait 3");
            Assert.True(Printed("[log] [Big Hit!!]"));
            Assert.True(Printed("[sound] m_splash (Player_4"));
            Assert.True(Printed("[log] OnOutOfFieldMsg: 着水! => 0"));
            Assert.False(Find<EvroRexAction4Net>("Player_4").IsPlayerAlive());
            Assert.True(other.IsPlayerAlive());

            // Finish judges the own fighter, so the host, whose fighter is out, sees a loss and
            // its fighter plays Loose.
            Do("press ButtonFinish", "wait 0.4");
            Assert.EndsWith(" You Loose...", Info);
            Assert.True(In("Player_4", "Loose"));
        }

        [Fact]
        public void FinishJudgesTheOwnFighterZoomsAndRestartCountsDownAgain()
        {
            HostAndJoin();
            var me = GameObject.Find("Player_4").transform;
            var spawn = me.position;
            Do("press ButtonFinish", "wait 0.4");
            // With both fighters alive, the host's fighter wins; the finish camera turns on and
            // zooms in to a field of view under 25 within 2 s.
            Assert.Equal("プレイ終了[Server] You Win!", Info);
            Assert.True(In("Player_4", "Win"));
            Assert.True(Find<Camera>("FinishCamera").enabled);
            Do("wait 2");
            Assert.True(Find<Camera>("FinishCamera").fieldOfView < 25);

            // Moving the fighter shows that restart puts it back at its spawn point and stops play
            // for a fresh countdown.
            me.position = new Vector3(3, 0, 0);
            Do("press ButtonRestart", "wait 0.1");
            Assert.Equal("プレイ中", Info);
            Assert.Equal(spawn, me.position);
            Assert.False(Game.NowPlaying);
            Do("wait 4.1");
            Assert.True(Game.NowPlaying);
            Do("wait 2.5");
            Assert.Null(GameObject.Find("EffectCountDown(Clone)"));
        }

        [Fact]
        public void CamerasShowZeroOnTheHostOneOnAClientAndSwitch()
        {
            // NowCameraIndex is static and outlives a scene load, so it is reset before the test
            // relies on it.
            GamePlayManager4Net.NowCameraIndex = 0;
            HostAndJoin(play: false);
            var cams = Find<CameraManager4Net>("CameraManager");
            Assert.True(Find<Camera>("Camera0").enabled);
            Assert.False(Find<Camera>("Camera1").enabled);
            Do("press ButtonCamera");
            Assert.True(Find<Camera>("Camera1").enabled);
            Assert.False(Find<Camera>("Camera0").enabled);
            var sent = new NetworkWriter();
            // The host's camera state after the switch is serialized here and later fed to a
            // client, to show that the client follows it.
            Assert.True(cams.OnSerialize(sent, false));

            // a later match on the host shows the camera its index names
            Start("EvroRex_Multi");
            Do("wait 0.1", "press ButtonHost", "wait 0.1");
            Assert.True(Find<CameraManager4Net>("CameraManager").GetActiveCamera().enabled);

            // On a client, Camera1 is the default; the client's own button press switches to
            // Camera0 until the host's serialized state sets Camera1 again.
            Start("EvroRex_Multi");
            Do("wait 0.1", "press ButtonClient", "wait 0.1");
            Assert.True(Find<Camera>("Camera1").enabled);
            Assert.False(Find<Camera>("Camera0").enabled);
            var client = Find<CameraManager4Net>("CameraManager");
            Do("press ButtonCamera");
            Assert.Equal("Camera0", client.GetActiveCamera().name);
            client.OnDeserialize(new NetworkReader(sent), false);
            Assert.Equal("Camera1", client.GetActiveCamera().name);
        }
    }
}
