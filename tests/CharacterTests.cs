/*
 * Drives the character in the closet scene with Do commands (waits, screen taps and presses of
 * named methods), then checks animator states, logged lines, IK targets and transforms. Face and
 * Pose read the current state of the Face and Girl_Player animators by matching it against name
 * lists, so a state outside those lists reads as null. Each fact starts the scene first. Two facts
 * start it again and switch a controller to random play before sampling. Where several states may
 * result, the checks accept any of an allowed set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using RootMotion.FinalIK;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class CharacterTests : Play
    {
        static readonly string[] Faces = Enum.GetNames(typeof(ExpressionController.expressionState));
        /// <summary>
        /// Haita2 and WaveHands are added to the motionState names so that Pose can report them
        /// too.
        /// </summary>
        static readonly string[] Poses = Enum.GetNames(typeof(MotionController.motionState)).Concat(new[] { "Haita2", "WaveHands" }).ToArray();

        static string State(string obj, string[] names, int layer = 0)
        {
            var info = Find<Animator>(obj).GetCurrentAnimatorStateInfo(layer);
            // IsName is tried on each listed name in order. The first name that matches that
            // layer's current state is returned, or null if none matches.
            return names.FirstOrDefault(info.IsName);
        }
        static string Face() => State("Face", Faces);
        static string Pose() => State("Girl_Player", Poses);
        static string EyeTarget() => Find<LookAtIK>("Eyes").solver.target.name;
        /// <summary>
        /// Turns screen fractions into a tap command in pixels; on an 800 by 600 screen, Tap(0.5f,
        /// 0.3f) gives "tap 400 180".
        /// </summary>
        static string Tap(float x, float y) => $"tap {Screen.width * x} {Screen.height * y}";
        /// <summary>
        /// Angle in degrees between t's forward axis and the direction from t to point; 0 means t
        /// faces it exactly.
        /// </summary>
        static float AngleTo(Transform t, Vector3 point) => Vector3.Angle(t.forward, point - t.position);

        [Fact]
        public void TouchesMakeHerReactAndTooManyOnTheBustMakeHerTurnAwayAngry()
        {
            Start("EvroRex_Closet");
            // A tap at 0.3 of the screen height is expected to give the Haita2 reaction with a
            // touch voice, head IK on and the eyes on LookAtMe.
            Do("wait 0.5", Tap(0.5f, 0.3f));
            Assert.Equal("Haita2", Pose());
            Assert.Contains(Face(), new[] { "Tehepero", "Grad", "Chu", "Smile" });
            Assert.True(Printed("[sound] TouchVoice"));
            Assert.True(Find<LookAtIK>("Head").enabled);
            Assert.Equal("LookAtMe", EyeTarget());
            Do("wait 1.6");
            Assert.Contains(Pose(), new[] { "Idle", "WaitPose1", "WaitPose2" });
            Assert.Contains(Face(), new[] { "Normal", "Smile", "Grad" });
            Assert.Equal("LookAtRandom", EyeTarget());

            var faces = new List<string>();
            // Four taps at mid-height, 2.1 s apart, must play TouchDangerousVoice1 to 4 in turn,
            // so the voice number rises by one per tap. Meanwhile the faces go from Surprise or
            // Sad to Surprise and then Angry.
            for (int i = 1; i <= 4; i++)
            {
                Do(Tap(0.5f, 0.5f));
                Assert.Equal("Surprise", Pose());
                Assert.True(Printed("[sound] TouchDangerousVoice" + i));
                faces.Add(Face());
                Do("wait 2.1");
            }
            Assert.All(faces.Take(2), f => Assert.Contains(f, new[] { "Surprise", "Sad" }));
            Assert.Equal(new[] { "Surprise", "Angry" }, faces.Skip(2));
            // A fifth tap is expected to hide the bust with AngryVoice. 3.6 s later it should end
            // in ArmCross with an Angry face and the body at 70 degrees of yaw, compared to one
            // decimal.
            Do(Tap(0.5f, 0.5f));
            Assert.Equal("HideBust", Pose());
            Assert.True(Printed("[sound] AngryVoice"));
            Do("wait 3.6");
            Assert.Equal(("ArmCross", "Angry"), (Pose(), Face()));
            Assert.Equal(70f, Find<Transform>("Girl_Player").eulerAngles.y, 1);
        }

        [Fact]
        public void FacesChangeByCallStepAndLoopAndTheMouthTalks()
        {
            Start("EvroRex_Closet");
            // Next from Chu gives Smile, and two Previous steps from Smile give Grad, so the list
            // runs Grad, Chu, Smile in that order.
            Do("wait 0.1", "press ExpressionController.Chu");
            Assert.Equal("Chu", Face());
            Do("press ExpressionController.PlayNextExpression");
            Assert.Equal("Smile", Face());
            Do("press ExpressionController.PlayPreviouExpression", "press ExpressionController.PlayPreviouExpression");
            Assert.Equal("Grad", Face());
            // Layer 1 of the Face animator carries the mouth: TalkingON switches it to Kuchipaku,
            // and it is back on MouthNormal 2 s later.
            Do("press ExpressionController.TalkingON", "wait 0.1");
            Assert.Equal("Kuchipaku", State("Face", new[] { "Kuchipaku", "MouthNormal" }, 1));
            Do("wait 2");
            Assert.Equal("MouthNormal", State("Face", new[] { "Kuchipaku", "MouthNormal" }, 1));

            var selected = new HashSet<string>();
            for (int i = 0; i < 8; i++) { Do("wait 4"); selected.Add(Face()); }
            Assert.True(selected.Count > 1 && selected.IsSubsetOf(new[] { "Normal", "Smile", "Grad" }));

            Start("EvroRex_Closet");
            var expression = Find<ExpressionController>("Face");
            (expression.playSelectedExpression, expression.playRandomExpression) = (false, true);
            var random = new HashSet<string>();
            for (int i = 0; i < 12; i++) { Do("wait 4"); random.Add(Face()); }
            Assert.True(random.Count > 3);
        }

        [Fact]
        public void PosesStepAndLoopAndTheHandbagArmFollowsTheSavedEquipment()
        {
            Start("EvroRex_Closet");
            Do("wait 0.1", "press MotionController.PlayNextMotion");
            Assert.Equal("WaitPose1", Pose());
            Do("press MotionController.PlayPreviouMotion", "press MotionController.PlayPreviouMotion");
            Assert.Equal("WaitPose2", Pose());
            var body = Find<Animator>("Girl_Player");
            // Animator layer 3 carries the handbag arm: weight 0 with no handbag, 1 once one is
            // shown, and 0 again after Hide_HandBag.
            Assert.Equal(0f, body.GetLayerWeight(3));
            Do("press ClosetManager.SelectKind_HandBag", "press ClosetManager.ShowItem 0", "wait 0.1");
            Assert.Equal(1f, body.GetLayerWeight(3));
            Do("press ClosetManager.Hide_HandBag", "wait 0.1");
            Assert.Equal(0f, body.GetLayerWeight(3));

            var selected = new HashSet<string>();
            for (int i = 0; i < 8; i++) { Do("wait 5"); selected.Add(Pose()); }
            Assert.True(selected.Count > 1 && selected.IsSubsetOf(new[] { "Idle", "WaitPose1", "WaitPose2" }));

            Start("EvroRex_Closet");
            var motion = Find<MotionController>("Girl_Player");
            (motion.playSelectedMotion, motion.playRandomMotion) = (false, true);
            var random = new HashSet<string>();
            for (int i = 0; i < 12; i++) { Do("wait 5"); random.Add(Pose()); }
            Assert.True(random.Count > 3);
        }

        [Fact]
        public void VoicePlaysEachKindAndTheVoiceSettingMutesAtOnce()
        {
            Start("EvroRex_Closet");
            Do("wait 0.1");
            foreach (var kind in new[] { "GameStart", "Attack", "SpecialAttack", "Guard", "Dodge", "Damage", "Stan", "Win", "Loose", "Touch", "Angry" })
            {
                Do($"press ReiVoiceManager.Play{kind}Voice");
                Assert.Matches($@"\[sound\] {kind}Voice[12] \(Girl_Player, volume 1\)", Host.Runner.Log.Last());
            }
            // Argument 3 is expected to play TouchDangerousVoice4, one above the number passed.
            Do("press ReiVoiceManager.PlayTouchDangerousVoice 3");
            Assert.Contains("TouchDangerousVoice4", Host.Runner.Log.Last());
            // DisableVoice is called directly, not by a press; after 0.02 s the next voice is
            // already logged at volume 0.
            StatusManager.DisableVoice();
            Do("wait 0.02", "press ReiVoiceManager.PlayWinVoice");
            Assert.EndsWith("volume 0)", Host.Runner.Log.Last());
        }

        [Fact]
        public void EyesFollowTheToggleDartAroundAndTheMessageBoxTurnsToTheCamera()
        {
            Start("EvroRex_Closet");
            var eye = Find<Transform>("EyeL");
            var camera = Camera.main.transform.position;
            var box = Find<Transform>("MessageBox");
            Do("wait 0.5");
            Assert.True(AngleTo(box, camera) > 5);
            Do("wait 1");
            Assert.True(AngleTo(box, camera) < 0.1f);
            Assert.Equal(Quaternion.identity, eye.localRotation);
            Do("wait 1.5");
            Assert.True(AngleTo(eye, camera) < 1);
            Do("press ToggleLookCamera:Toggle.set_isOn false", "wait 1");
            Assert.True(AngleTo(eye, camera) > 10);
            Assert.True(AngleTo(eye, Find<Transform>("LookAtRandom").position) < 10);

            var darts = new HashSet<float>();
            // Eighty samples 0.5 s apart of LookAtRandom's local z must include 0 and at least one
            // value of size 0.05 to 0.2, either sign.
            for (int i = 0; i < 80; i++) { Do("wait 0.5"); darts.Add(Find<Transform>("LookAtRandom").localPosition.z); }
            Assert.Contains(0f, darts);
            Assert.Contains(darts, z => Mathf.Abs(z) >= 0.05f && Mathf.Abs(z) <= 0.2f);
        }

        [Fact]
        public void HairSwingsBackAfterAMoveAndTheSkirtKeepsOutOfTheThigh()
        {
            Start("EvroRex_Closet");
            Do("wait 0.5");
            var hair = Find<Transform>("HairBackBone");
            // A 70 degree turn of the body must swing the hair bone more than 5 degrees from rest
            // within 0.05 s. Three seconds later it must be back within 1 degree.
            Find<Transform>("Girl_Player").Rotate(new Vector3(0, 70, 0));
            Do("wait 0.05");
            Assert.True(Quaternion.Angle(hair.localRotation, Quaternion.identity) > 5);
            Do("wait 3");
            Assert.True(Quaternion.Angle(hair.localRotation, Quaternion.identity) < 1);

            var thigh = Find<Transform>("ThighCollider");
            // With the thigh collider moved into the skirt, after 1 s the skirt tip must be at
            // least 0.129 from the collider's centre. The front skirt bone must also be bent more
            // than 10 degrees.
            thigh.localPosition = new Vector3(0, -0.25f, 0.1f);
            Do("wait 1");
            Assert.True(Vector3.Distance(Find<Transform>("SkirtFrontTip").position, thigh.position) >= 0.129f);
            Assert.True(Quaternion.Angle(Find<Transform>("SkirtFrontBone").localRotation, Quaternion.identity) > 10);
        }

        [Fact]
        public void CameraPresetsAndSmallEffectsWork()
        {
            Start("EvroRex_Closet");
            // Each camera preset is checked by the tween log line and by the final position. The
            // tween stub sets the position at once, so no wait is needed.
            Do("wait 1", "press iTweenCameraManager.ViewZoomFace");
            Assert.True(Printed("[tween] ViewZoomFace on Main Camera"));
            Assert.Equal(new Vector3(0, 1.45f, 1f), Camera.main.transform.position);
            Do("press iTweenCameraManager.ViewDefault");
            Assert.Equal(new Vector3(0, 1.2f, 3f), Camera.main.transform.position);

            Do("press ActionChanger.ChangeState");
            Assert.Equal("Surprise", Face());
            Do("press ActionChanger.Face_TypeB");
            Assert.Equal("TypeB", State("Face", new[] { "TypeA", "TypeB", "TypeC" }, 2));

            var background = Find<Renderer>("Background");
            // The background's texture x offset must equal Time.time times 0.2, wrapped into 0 to
            // 1, to three decimals; at time 6.5 that is Repeat(1.3, 1) = 0.3.
            Assert.Equal(Mathf.Repeat(Time.time * 0.2f, 1), background.sharedMaterial.GetTextureOffset("_MainTex").x, 3);
            Assert.Equal(new Vector3(2, 2, 1), background.transform.localScale);
            Assert.Equal(90f, Find<Transform>("Floor").eulerAngles.y, 1);
        }
    }
}
