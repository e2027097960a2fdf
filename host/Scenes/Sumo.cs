// The hip-sumo stage as its scenes hold it, in parts a single or network match can share: the ring
// with its field-out zones and the water, the fighters' body and Animator table, and the cameras.
using EvroRex;
using RootMotion.FinalIK;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        const string BaseLayer = "Base Layer.";

        /// <summary>The fighters' Animator table (layer 1, "Base Layer"): where each trigger leads, how long a
        /// state lasts and what follows it; the Guard and Stun bools hold their states.</summary>
        public static AnimatorStates FighterStates()
        {
            var s = new AnimatorStates();
            void State(string name, float length, string next = null, params string[] triggers)
            {
                s.Add(1, BaseLayer + name, length, next == null || next == "" ? next : BaseLayer + next);
                foreach (var t in triggers) s.Triggers[t] = BaseLayer + name;
            }
            State("EvroRex_Idle", 1f, "", "TriggerPose1");
            State("HipAttack", 1f, null, "TriggerAttack");
            State("HipAttackBig_Ready", 0.3f, "HipAttackBig_Stay", "TriggerAttackBig");
            State("HipAttackBig_Stay", 0.4f, "HipAttackBig_Go");
            State("HipAttackBig_Go", 0.8f);
            State("AttackBigFaint", 0.8f, "HipAttackBig_Go", "TriggerAttackBigFaint");
            State("Avoid", 0.8f, null, "TriggerAvoid");
            State("DodgeRight", 0.8f, null, "TriggerDodgeRight");
            State("DodgeLeft", 0.8f, null, "TriggerDodgeLeft");
            State("EvroRex_Guard", 0.5f, null, "TriggerGuard");
            State("Stun", 1f, null, "TriggerStun");
            State("Hit", 0.5f, null, "TriggerHit");
            State("KnockBack", 0.4f, null, "TriggerKnockBack");
            State("BlowOff", 1f, null, "TriggerBlowOff");
            State("FightingPose", 1f, "", "TriggerStart");
            State("Win", 1f, "", "TriggerWin");
            State("Loose", 1f, "", "TriggerLoose");
            s.Bools["Guard"] = BaseLayer + "EvroRex_Guard";
            s.Bools["Stun"] = BaseLayer + "Stun";
            return s;
        }

        /// <summary>The ring (a solid box, top at y 0); around it, just below its top, the "FieldOut" zones a
        /// fighter falls through once off the ring (with the left and right ones that tell the side); the water
        /// below them on layer "Water".</summary>
        public static void Ring(float half = 3f)
        {
            Box(Obj("Dohyo"), new Vector3(0, -0.5f, 0), new Vector3(2 * half, 1, 2 * half));
            const float far = 400f, y = -0.25f, h = 0.4f;
            float reach = far / 2 + half;
            var left = (new Vector3(-reach, y, 0), new Vector3(far, h, 2 * far));
            var right = (new Vector3(reach, y, 0), new Vector3(far, h, 2 * far));
            foreach (var (name, tag, zone) in new[]
            {
                ("FieldOut", "FieldOut", left), ("FieldOut", "FieldOut", right),
                ("FieldOut", "FieldOut", (new Vector3(0, y, -reach), new Vector3(2 * far, h, far))),
                ("FieldOut", "FieldOut", (new Vector3(0, y, reach), new Vector3(2 * far, h, far))),
                ("FieldOutLeft", "FieldOutLeft", left), ("FieldOutRight", "FieldOutRight", right),
            })
                Box(Obj(name, null, tag), zone.Item1, zone.Item2).isTrigger = true;
            var water = Obj("Water");
            water.layer = LayerMask.NameToLayer("Water");
            Box(water, new Vector3(0, -20.5f, 0), new Vector3(4 * far, 40, 4 * far)).isTrigger = true;
        }

        static BoxCollider Box(GameObject g, Vector3 center, Vector3 size)
        {
            var b = Add<BoxCollider>(g);
            b.center = center;
            b.size = size;
            return b;
        }

        /// <summary>A fighter's body: the tagged root with its Rigidbody, body box and Animator table, the hip
        /// trigger behind it (named hip), the dodge box (off until a dodge) and the head and eye look-at IK.</summary>
        public static GameObject FighterBody(string name, string tag, string hip, GameObject parent = null)
        {
            var root = Obj(name, parent, tag);
            var body = Add<Rigidbody>(root);
            body.mass = 50f;
            body.drag = 5f;
            Box(root, new Vector3(0, 0.8f, 0), new Vector3(0.6f, 1.6f, 0.6f));
            Anim(root, FighterStates());
            var hipBox = Box(Obj(hip, root, tag), new Vector3(0, 0.9f, -0.35f), new Vector3(0.5f, 0.4f, 0.5f));
            hipBox.isTrigger = true;
            hipBox.enabled = false;
            Box(Obj("DodgeCollider", root), new Vector3(0, 0.8f, 0), new Vector3(0.5f, 1.6f, 0.5f)).enabled = false;
            Add<LookAtIK>("HeadIK", root);
            Add<LookAtIK>("EyeIK", root);
            return root;
        }

        /// <summary>The cameras CameraManager switches (the first keeps both fighters in view), the round,
        /// left, right and game finish cameras, and the award camera.</summary>
        public static CameraManager SumoCameras()
        {
            Camera Cam(string name, Vector3 at, GameObject parent = null)
            {
                var c = Add<Camera>(name, parent, "MainCamera");
                c.transform.position = at;
                return c;
            }
            var rig = Obj("CameraManager");
            var center = Cam("CameraCenter", new Vector3(0, 2.5f, -6), rig);
            var keep = Set(Add<CameraKeepLooking>(center.gameObject), ("targetObj", Obj("CameraTarget", rig)));
            None(keep, "player1", "player2");
            var flash = Add<CameraFilterPack_Drawing_Manga_FlashWhite>(center.gameObject);
            var blur = Add<CameraFilterPack_Blur_Focus>(center.gameObject);
            var cameras = new[] { center, Cam("CameraSide", new Vector3(6, 2.5f, 0), rig), Cam("CameraBack", new Vector3(0, 4, 6), rig) };
            Camera Finish(string name, Vector3 at)
            {
                var c = Cam(name, at, rig);
                Add<FinishCamera>(c.gameObject);
                return c;
            }
            var round = Finish("RoundFinishCamera", new Vector3(0, 1.5f, -4));
            Set(Add<iTweenEvent>(round.gameObject), ("tweenName", "MoveCameraOnRoundFinish"), ("value", new Vector3(0, 1.2f, -3)));
            var lookAt = Obj("LookAtCenter", rig);
            lookAt.transform.position = new Vector3(0, 1, 0);
            var award = Cam("AwardCamera", new Vector3(0, 2, -8), rig);
            Set(Add<iTweenEvent>(award.gameObject), ("tweenName", "MoveCameraOnAward"), ("value", new Vector3(0, 2, -5)));
            var manager = Set(Add<CameraManager>(rig),
                ("m_cameras", cameras), ("m_roundFinishCamera", round),
                ("m_finishCameraLeft", Finish("FinishCameraLeft", new Vector3(-5, 1, -3))),
                ("m_finishCameraRight", Finish("FinishCameraRight", new Vector3(5, 1, -3))),
                ("m_gameFinishCamera", Finish("GameFinishCamera", new Vector3(0, 1.5f, -3))),
                ("m_awardCamera", award), ("m_camLookingCenter", keep),
                ("m_default_LookAtObj", lookAt));
            manager.CamFX_Drawing_Manga_FlashWhite = flash;
            manager.CamFX_Blur_Focus = blur;
            return manager;
        }
    }
}
