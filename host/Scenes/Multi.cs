// The two-player network match (EvroRex_Multi): the Host/Client/Server title (and ButtonBack to the game's title), the NetworkManager with
// the fighter prefab (the stage's fighter body with the network scripts) and two start positions on the
// stage's ring, the networked scene objects (held inactive until the network starts, as a built scene
// holds them), the cameras, the play canvas with its texts, gauges, the five action buttons (ButtonAction
// adds their listeners) and the match's start, finish, restart and camera buttons.
using EvroRex;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("EvroRex_Multi")]
        static void Multi()
        {
            var se = Add<EvroRex.SoundEffectManager>("EvroRexSoundEffectManager");
            Add<AudioSource>(se.gameObject);

            var fighter = NetFighter();
            Set(Add<NetworkManager>("NetworkManager"), ("playerPrefab", fighter));
            var start1 = Add<NetworkStartPosition>("StartPosition1");
            start1.transform.position = new Vector3(0, 0, -0.5f);
            start1.transform.rotation = Quaternion.Euler(0, 180, 0);
            Add<NetworkStartPosition>("StartPosition2").transform.position = new Vector3(0, 0, 0.5f);

            Ring();

            // the cameras: 0 for the host's screen, 1 for a client's, and the finish camera
            var cams = new Camera[2];
            for (int i = 0; i < 2; i++) { cams[i] = Add<Camera>("Camera" + i, null, "MainCamera"); cams[i].enabled = false; }
            var finish = Obj("FinishCamera", null, "MainCamera", false);
            Add<Camera>(finish).enabled = false;
            Add<FinishCamera4Net>(finish);
            Add<NetworkIdentity>(finish);
            var camMgr = Obj("CameraManager", null, null, false);
            Add<NetworkIdentity>(camMgr);
            var camera = Set(Add<CameraManager4Net>(camMgr), ("m_cameras", cams), ("m_finishCamera", finish.GetComponent<Camera>()));

            // the play canvas
            var canvas = Obj("CanvasPlay");
            Add<Canvas>(canvas);
            var text = Txt("TextInfo", canvas);
            var level = Txt("TextLevel", canvas);
            foreach (var side in new[] { "1P", "2P" })
            {
                var stamina = Add<Slider>("StaminaSlider" + side, canvas);
                stamina.maxValue = 100;
                var full = Txt("TextPowerMax" + side, canvas);
                full.text = "POWER MAX";
                Set(Add<StaminaManager>(stamina.gameObject), ("m_textGuage", full), ("m_seMgr", se));
                var charge = Add<Slider>("AttackChargeSlider" + side, canvas);
                charge.maxValue = 100;
                Add<AttackChargeManager>(charge.gameObject);
            }
            Set(Add<ButtonAction>(canvas),
                ("buttonAttack", Add<Button>("ButtonAttack", canvas)),
                ("buttonBigAttack", Add<Button>("ButtonBigAttack", canvas)),
                ("buttonBigAttackFaint", Add<Button>("ButtonBigAttackFaint", canvas)),
                ("buttonGuard", Add<Button>("ButtonGuard", canvas)),
                ("buttonDodge", Add<Button>("ButtonDodge", canvas)));

            var game = Obj("GameManager", null, null, false);
            Add<NetworkIdentity>(game);
            var play = None(Set(Add<GamePlayManager4Net>(game), ("m_text", text), ("m_textLevel", level),
                ("m_effectCountDown", Prefab("EffectCountDown"))), "m_Player_EvroRexAct", "m_playerCtrlMgr");
            On(Add<Button>("ButtonStart", canvas), play.GameStart);
            On(Add<Button>("ButtonFinish", canvas), play.Finish);
            On(Add<Button>("ButtonRestart", canvas), play.GameRestart);
            On(Add<Button>("ButtonCamera", canvas), camera.SwitchCamera);

            // the title: host, join or serve
            var title = Obj("CanvasTitle");
            var roles = Set(Add<EvroRex_title>("Title"), ("canvas", Add<Canvas>(title)));
            On(Add<Button>("ButtonHost", title), roles.OnHostButton);
            On(Add<Button>("ButtonClient", title), roles.OnClientButton);
            On(Add<Button>("ButtonServer", title), roles.OnServerButton);
            Add<AdvertiseManager>("AdvertiseManager");
            On(Add<Button>("ButtonBack", title), Buttons().GoToTitle);
        }

        /// <summary>The fighter prefab the NetworkManager spawns for each connection.</summary>
        static GameObject NetFighter()
        {
            // the stage's fighter body; the network scripts find the players by tag, so only the root carries it
            var f = Engine.MakePrefab(FighterBody("Player", "Player1", "HipAttack"));
            var hip = f.transform.Find("HipAttack").gameObject;
            hip.tag = "Untagged";
            // the match's start poses the fighter before it fights, so the fighting pose ends into idle
            f.GetComponent<Animator>().States.States.Find(st => st.Path == "Base Layer.FightingPose").Next = null;
            Add<NetworkIdentity>(f);
            Add<NetworkAnimator>(f);
            var controller = Add<CharacterController>(f);
            controller.enabled = false;
            controller.center = new Vector3(0, 1.5f, 0);
            controller.size = new Vector3(0.1f, 0.1f, 0.1f);
            Add<AudioSource>(f);
            Add<EvroRex.SoundEffectManager>(f);
            Add<StatusManager4Net>(f);
            Set(Add<Targeting4Net>(f), ("minimumTimeToReachTarget", 0.1f));
            Add<EvroRexAction4Net>(f);
            var ctrl = Add<PlayerControlManager>(f);
            ctrl.enabled = false;
            Add<Player_ID>(f);
            Add<Player_NetworkSetup>(f);

            var head = Obj("Girl_Head", f);
            head.transform.localPosition = new Vector3(0, 1.5f, 0);
            var lookTarget = Obj("LookTarget", f);
            lookTarget.transform.localPosition = new Vector3(0, 1.5f, 2f);
            Set(Add<LookAtController>(head), ("lookAtDefaultTarget", lookTarget), ("minimumTimeToReachTarget", 0.1f));
            foreach (var mesh in new[] { "Body", "HairFront", "HairBack" }) Add<SkinnedMeshRenderer>(mesh, f);

            var attack = None(Set(Add<AttackManager4Net>(hip),
                ("m_attackEffect", Prefab("EffectHit")), ("m_attackMaxEffect", Prefab("EffectHitMax")),
                ("m_attackBigEffect", Prefab("EffectBigHit")), ("m_attackCounterEffect", Prefab("EffectCounter")),
                ("m_guardEffect", Prefab("EffectGuard"))), "m_dodgeMgr", "m_text");
            var dodge = Obj("DodgeArea", f);
            var dodgeCol = Add<BoxCollider>(dodge);
            dodgeCol.isTrigger = true;
            dodgeCol.center = new Vector3(0, 1.2f, 0);
            dodgeCol.size = new Vector3(0.8f, 0.6f, 0.8f);
            None(Set(Add<DodgeManager4Net>(dodge), ("m_attackMgr", attack)), "m_text");

            var cam = Add<Camera>("PlayerCamera", f);
            cam.enabled = false;
            Add<AudioListener>(cam.gameObject).enabled = false;
            Set(Add<NetworkPlayerSetup>(f), ("componentsToEnable", new Behaviour[] { ctrl }), ("playerCamera", cam));
            return f;
        }
    }
}
