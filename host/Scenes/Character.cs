// The character's rig as the dress-up scenes hold it: her bones, colliders, face and body Animators with
// their state tables, voice, look-at targets, spring bones, the camera with its preset moves, and the small
// effects around her. She stands at the origin facing +z; the camera looks at her from 3 m in front.
using System;
using System.Collections.Generic;
using System.Linq;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>Body poses by ChangeState value (MotionController's methods name 1, 2 and 21; its enum the rest).</summary>
        static readonly string[] Poses =
        {
            "Idle", "Haita1", "Haita2", "Onedari", "Surprise", "Unaduki", "Kawaii", "Onegai", "ChinHand", "Win",
            "PhotoPose1", "PhotoPose2", "PhotoPose3", "Idle2", "ArmCross", "Idle4", "Idle5", "SexyPose1", "HideBust",
            "WaitPose1", "WaitPose2", "WaveHands",
        };

        /// <summary>States on layer 0 entered when TriggerChange fires with ChangeState at their index; each holds.</summary>
        static AnimatorStates ChangeStates(string[] states)
        {
            var a = new AnimatorStates();
            var byValue = new Dictionary<int, string>();
            for (int i = 0; i < states.Length; i++)
            {
                a.Add(0, "Base Layer." + states[i], 1f, "");
                byValue[i] = "Base Layer." + states[i];
            }
            a.Integers["ChangeState"] = byValue;
            a.IntegerTriggers["ChangeState"] = "TriggerChange";
            return a;
        }

        /// <summary>The faces, the mouth (layer 1) and the face type (layer 2).</summary>
        static AnimatorStates FaceStates()
        {
            var a = ChangeStates(Enum.GetNames(typeof(ExpressionController.expressionState)));
            foreach (var (trigger, mouth) in new[] { ("TriggerMouthNormal", "MouthNormal"), ("TriggerMouthOpen", "MouthOpen"), ("TriggerKuchipaku", "Kuchipaku"), ("TriggerMouthSmile", "MouthSmile") })
            {
                a.Add(1, "Mouth." + mouth, 1f, "");
                a.Triggers[trigger] = "Mouth." + mouth;
            }
            a.Add(2, "FaceType.TypeA", 1f, "");
            foreach (var type in new[] { "B", "C" })
            {
                a.Add(2, "FaceType.Type" + type, 1f, "");
                a.Bools["FaceType" + type] = "FaceType.Type" + type;
            }
            return a;
        }

        static GameObject At(string name, GameObject parent, float x, float y, float z, string tag = null)
        {
            var g = Obj(name, parent, tag);
            g.transform.localPosition = new Vector3(x, y, z);
            return g;
        }

        static AudioClip[] Clips(string kind, int count) => Enumerable.Range(1, count).Select(i => Asset<AudioClip>(kind + i)).ToArray();

        /// <summary>Rigs the girl made by Girl(): touch colliders ("Player1" body, "DangerousZone" bust), bones with
        /// head/eye IK and eye look-at, hair and skirt springs, face and body Animators, voice, touch reactions;
        /// around her the look targets "LookAtMe" (on the camera) and "LookAtRandom", the "ToggleLookCamera"
        /// toggle, the "MessageBox" billboard, the camera presets ("iTweenCameraManager"), "Background" and "Floor".</summary>
        static void CharacterRig(GameObject girl)
        {
            var camera = Camera.main.gameObject;
            camera.transform.position = new Vector3(0, 1.2f, 3f);
            camera.transform.rotation = Quaternion.Euler(0, 180, 0);
            foreach (var (view, x, y, z) in new[] { ("ViewDefault", 0f, 1.2f, 3f), ("ViewZoomViewMode", 0f, 1.1f, 2.2f), ("ViewModeZoomFace", 0f, 1.45f, 1.2f),
                ("ViewZoomFace", 0f, 1.45f, 1f), ("ViewZoomShoes", 0f, 0.2f, 1.2f), ("ViewZoomBags", 0.3f, 0.9f, 1.4f), ("GameCameraWork1", 2f, 1.5f, 3f), ("GameCameraWorkFinish", 0f, 1.2f, 3f) })
                Set(Add<iTweenEvent>(camera), ("tweenName", view), ("type", iTweenEvent.TweenType.MoveTo), ("value", new Vector3(x, y, z)));
            Set(Add<iTweenCameraManager>("iTweenCameraManager"), ("target", camera));
            var lookAtMe = Obj("LookAtMe", camera);
            var lookAtPoint = At("LookAtPoint", null, 0.4f, 1.45f, 1f);
            lookAtPoint.transform.rotation = Quaternion.Euler(0, -90, 0);   // its z axis runs across her view
            var lookAtRandom = Obj("LookAtRandom", lookAtPoint);
            Set(Add<EyeLookAtMover>(lookAtRandom), ("isRandomMove", true));

            // touch colliders
            var body = Add<BoxCollider>(girl);
            body.center = new Vector3(0, 0.8f, 0); body.size = new Vector3(0.4f, 1.6f, 0.3f);
            Add<BoxCollider>(At("Bust", girl, 0, 1.2f, 0.12f, "DangerousZone")).size = new Vector3(0.3f, 0.15f, 0.1f);

            // bones: head and eye IK, eyes that look at the camera or the default target, springs
            var hips = At("Hips", girl, 0, 0.9f, 0);
            var neck = At("Neck", At("Spine", hips, 0, 0.2f, 0), 0, 0.3f, 0);
            var head = At("Head", neck, 0, 0.1f, 0);
            Add<LookAtIK>(head).solver.target = lookAtRandom.transform;
            Add<LookAtIK>(Obj("Eyes", head)).solver.target = lookAtRandom.transform;
            var eyes = new[] { ("EyeL", -0.03f), ("EyeR", 0.03f) }.Select(e =>
                Set(Add<LookAtController>(At(e.Item1, head, e.Item2, -0.05f, 0.08f)), ("lookAtDefaultTarget", lookAtRandom), ("minimumTimeToReachTarget", 0.2f))).ToArray();
            var toggle = Add<Toggle>("ToggleLookCamera");
            toggle.isOn = true;
            Set(Add<EyeLookAtController>(girl), ("isLookCamera", toggle), ("lookAt_EyeL", eyes[0]), ("lookAt_EyeR", eyes[1]));
            var hair = At("HairBackBone", head, 0, 0.05f, -0.1f);
            At("HairBackTip", hair, 0, -0.3f, 0);
            var skirt = At("SkirtFrontBone", hips, 0, 0, 0.12f);
            At("SkirtFrontTip", skirt, 0, -0.25f, 0);
            var colliders = new[] { Set(Add<SpringCollider>(neck), ("radius", 0.08f)), Set(Add<SpringCollider>(At("ThighCollider", hips, 0, -0.2f, -0.05f)), ("radius", 0.08f)) };
            var springs = new[] { hair, skirt }.Select(b => Set(Add<SpringBone>(b), ("colliders", colliders))).ToArray();
            Set(Add<SpringManager>(girl), ("springBones", springs));

            // face, body, voice, reactions
            var face = Obj("Face", head);
            Anim(face, FaceStates());
            var expression = Set(Add<ExpressionController>(face), ("maxState", 13), ("interval", 4f), ("playSelectedExpression", true),
                ("playStates", new[] { ExpressionController.expressionState.Normal, ExpressionController.expressionState.Smile, ExpressionController.expressionState.Grad }));
            Set(Add<ActionChanger>(face), ("maxState", 13));
            Anim(girl, ChangeStates(Poses));
            var motion = Set(Add<MotionController>(girl), ("girlBody", girl), ("maxState", 22), ("interval", 5f), ("playSelectedMotion", true),
                ("playStates", new[] { MotionController.motionState.Idle, MotionController.motionState.WaitPose1, MotionController.motionState.WaitPose2 }));
            Add<AudioSource>(girl);
            var voice = Set(Add<ReiVoiceManager>(girl),
                ("m_gameStartVoices", Clips("GameStartVoice", 2)), ("m_attackVoices", Clips("AttackVoice", 2)), ("m_specialAttackVoices", Clips("SpecialAttackVoice", 2)),
                ("m_guardVoices", Clips("GuardVoice", 2)), ("m_dodgeVoices", Clips("DodgeVoice", 2)), ("m_damageVoices", Clips("DamageVoice", 2)),
                ("m_stanVoices", Clips("StanVoice", 2)), ("m_winVoices", Clips("WinVoice", 2)), ("m_looseVoices", Clips("LooseVoice", 2)),
                ("m_touchVoices", Clips("TouchVoice", 2)), ("m_touchDangerousVoices", Clips("TouchDangerousVoice", 4)), ("m_angryVoices", Clips("AngryVoice", 2)));
            Set(Add<ReiReactionController>("ReactionController"),
                ("m_targeting", Add<EvroRex.Targeting>(girl)), ("m_motion", motion), ("m_expression", expression), ("m_voice", voice),
                ("m_LookAtCtrl", Add<FinalIKLookAtController>(girl)), ("m_player", girl), ("m_objLookAtMe", lookAtMe), ("m_objLookAtRandom", lookAtRandom));

            // small effects around her
            Set(Add<NormalLookAt>(At("MessageBox", null, 0.5f, 1.7f, 0)), ("lookAtTarget", camera), ("m_delayOnStart", 1f));
            var background = At("Background", null, 0, 1f, -3f);
            Add<MeshRenderer>(background).sharedMaterial = Asset<Material>("BackgroundScroll");
            Add<BackgroundController>(background);
            Set(Add<SetScale>(background), ("scaleX", 2f), ("scaleY", 2f), ("scaleZ", 1f), ("excludeObj", Obj("BackgroundFrame", background)));
            var floor = Obj("Floor");
            floor.transform.rotation = Quaternion.Euler(90, 0, 0);
            Set(Add<SetPosition>(floor), ("rotationY", 0.7071068f));
        }
    }
}
