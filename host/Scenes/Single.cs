// The single-player hip-sumo stage (EvroRex_Single): the tournament table, the ring, the cameras, the
// play, result and continue canvases, the player (Player1) and the CPU opponents CPUManager spawns
// (Player2), the GamePlayManager that runs the stages and rounds, and the pause group (the crowd) and
// the FPS display (SingleParts.cs).
using System.Collections.Generic;
using System.Linq;
using EvroRex;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The effect and sound prefabs the fighters and their hip attacks instantiate.</summary>
        sealed class SumoEffects
        {
            /// <summary>
            /// Builds the single hip-sumo stage. One SumoEffects set of prefabs is shared by the
            /// player and every CPU, and SingleFighter gives each body its attack, dodge, facing
            /// and look-at parts, leaving a CPU's UI references empty. The player's UI comes from
            /// the play canvas, while CPU bodies become prefabs listed by AI level for CPUManager.
            /// The game canvases are collected into a list of field and value pairs that
            /// GamePlayManager receives in one Set with its other references. Button wiring comes
            /// last, since it reads objects back from that list.
            /// </summary>
            public readonly GameObject Sound = Prefab("SoundEffect"), Blow = Prefab("EffectBlowOff"), Stun = Prefab("EffectStun"),
                Attack = Prefab("EffectAttack"), AttackMax = Prefab("EffectAttackMax"), Counter = Prefab("EffectCounter"), Guard = Prefab("EffectGuard");
            public SumoEffects()
            {
                // The sound prefab carries its own AudioSource and EvroRex.SoundEffectManager, so
                // whatever instantiates it brings both.
                Add<AudioSource>(Sound);
                Add<EvroRex.SoundEffectManager>(Sound);
            }
        }

        /// <summary>What a single match adds to a fighter's body: its action, ring status, facing, hip attack,
        /// dodge and look-at; a CPU (ai) also gets its brain and leaves the player's UI references empty.</summary>
        static EvroRexAction SingleFighter(GameObject root, GamePlayManager.PlayerMode mode, SumoEffects fx, bool ai)
        {
            // The hip is the first trigger BoxCollider among the children, inactive ones included;
            // First throws if there is none.
            var hip = root.GetComponentsInChildren<BoxCollider>(true).First(c => c.isTrigger);
            // Transform.Find looks up DodgeCollider as a direct child of the root.
            var dodgeCol = root.transform.Find("DodgeCollider").GetComponent<Collider>();
            // Attack and dodge point at each other: the dodge gets the attack here and the attack
            // gets the dodge in the Set below.
            var attack = Add<AttackManager>(hip.gameObject);
            var dodge = Set(Add<DodgeManager>(dodgeCol.gameObject), ("m_attackMgr", attack));
            // None is given the attack manager's m_rigid, which stays empty on every fighter,
            // while EvroRexAction gets the root's Rigidbody.
            None(Set(attack, ("m_mode", mode), ("m_dodgeMgr", dodge), ("m_player", root), ("m_attackEffect", fx.Attack),
                ("m_attackMaxEffect", fx.AttackMax), ("m_attackCounterEffect", fx.Counter), ("m_guardEffect", fx.Guard)), "m_rigid");
            Add<PlayerStatusManager>(root);
            // Every fighter gets a 0.1 second minimum time to reach its target.
            Set(Add<Targeting>(root), ("m_mode", mode)).minimumTimeToReachTarget = 0.1f;
            Add<FinalIKLookAtController>(root);
            // Neck and LookTarget sit at height 1.5, the target 2 units ahead, and
            // LookAtController falls back to that target.
            var neck = Obj("Neck", root);
            neck.transform.localPosition = new Vector3(0, 1.5f, 0);
            var lookTarget = Obj("LookTarget", root);
            lookTarget.transform.localPosition = new Vector3(0, 1.5f, 2);
            Set(Add<LookAtController>(neck), ("lookAtDefaultTarget", lookTarget));
            var act = Set(Add<EvroRexAction>(root), ("m_attackMgr", attack), ("m_rigid", root.GetComponent<Rigidbody>()), ("m_dodgeCol", dodgeCol),
                ("m_goSoundEffect", fx.Sound), ("m_blowEffect", fx.Blow), ("m_stunEffect", fx.Stun));
            act.m_IsAI = ai;
            if (ai)
            {
                Add<EvroRexAI>(root);
                // A CPU gets EvroRexAI and none of the player's buttons, stun image, voice,
                // expression or texts; the player's come from Single.
                None(act, "m_buttonAttack", "m_buttonBigAttack", "m_imgStun", "m_battleVoiceMgr", "m_expressCtrl", "m_textInfo", "m_textGuageInfo");
            }
            return act;
        }

        /// <summary>
        /// Mesh names that Cpu adds to a CPU body as SkinnedMeshRenderer objects, one per name; the
        /// city and rock girls share this list.
        /// </summary>
        static readonly string[] GirlOutfits = { "c01_top", "c01_bottom", "fb02", "hair14", "c04_top", "c04_bottom", "fb01", "hair16", "c02_top", "c02_bottom", "fb04", "hair11", "hair03" };
        static readonly string[] SisterOutfits =
        {
            "BodyAll", "BodyBottomIn", "BodyIn", "BodyBottomAll", "BodyUpperAll", "BodyUpperIn", "HairBack_Tail", "HairSideLong",
            "HairFront1_2", "HairFront1_3", "HairFront1_4", "HairFront3_1", "HairBack_Middle", "HairBack_Long", "HairTwinTail",
            "HairFront_Gorgeous", "HairHarleyBackForFront", "HairHarleyBack", "TubeTop", "MicroShortDenim", "GladiatorSandal",
            "NoSleeveShirt", "HighWaistSkirt", "SwimSuits",
        };

        /// <summary>A CPU opponent as CharacterData holds it: its name and the prefab CPUManager spawns.</summary>
        static CharacterData Cpu(string eng, string jpn, SumoEffects fx, params string[] parts)
        {
            // Spaces are dropped from the English name, so "Rookie Aki" gives the root
            // "CPU_RookieAki".
            var root = FighterBody("CPU_" + eng.Replace(" ", ""), "Player2", "HipCollider_2P");
            // The body is made a prefab first, and the fighter parts, the look point and the
            // meshes are added to it afterwards.
            Engine.MakePrefab(root);
            SingleFighter(root, GamePlayManager.PlayerMode.Player2, fx, true);
            Obj("FinishLookPoint", root).transform.localPosition = new Vector3(0, 1.2f, 0);
            foreach (var p in parts) Add<SkinnedMeshRenderer>(p, root);
            // The names and the body go into CharacterData, and CPUManager receives that data in
            // its level lists.
            return new CharacterData { CharNameEng = eng, CharNameJpn = jpn, CharObj = root };
        }

        /// <summary>
        /// Drops the first two characters of a field name and upper-cases the third:
        /// "m_buttonBigAttack" gives "ButtonBigAttack"; a name shorter than three characters
        /// throws.
        /// </summary>
        static string UiName(string field) => char.ToUpperInvariant(field[2]) + field.Substring(3);
        static GameObject UiObj(string field, GameObject parent) => Obj(UiName(field), parent);
        /// <summary>
        /// The Text is added to the object named from the field and starts with the given text,
        /// empty by default.
        /// </summary>
        static Text UiText(string field, GameObject parent, string text = "") { var t = Add<Text>(UiObj(field, parent)); t.text = text; return t; }
        static GameObject UiButton(string field, GameObject parent) { var b = UiObj(field, parent); Add<Button>(b); return b; }
        static Image UiImage(string name, GameObject parent, string sprite) { var i = Add<Image>(name, parent); i.sprite = Asset<Sprite>(sprite); return i; }

        static StarMarkManager Stars(string name, GameObject parent, int count)
        {
            var g = Obj(name, parent);
            Add<AudioSource>(g);
            // Stars are named Star1 to StarN, all using the sprite "star" and all switched off, so
            // StarMarkManager gets them off.
            var stars = Enumerable.Range(1, count).Select(i => UiImage("Star" + i, g, "star").gameObject).ToArray();
            foreach (var star in stars) star.SetActive(false);
            return Set(Add<StarMarkManager>(g), ("m_stars", stars),
                ("m_countUpSound", Asset<AudioClip>("star_count_up")));
        }

        /// <summary>The gauges EvroRexAction finds by name for one side ("1P" or "2P"); returns its stun image.</summary>
        static GameObject Gauges(string side, GameObject canvas, EvroRex.SoundEffectManager se)
        {
            // Objects are named by side, e.g. "StaminaSlider1P", as EvroRexAction looks them up.
            var stamina = Add<Slider>("StaminaSlider" + side, canvas);
            // Stamina and attack charge run up to 100; stamina starts auto-healing, and its full
            // text reads "MAX".
            stamina.maxValue = 100;
            var full = Txt("TextStaminaFull" + side, stamina.gameObject);
            full.text = "MAX";
            Set(Add<StaminaManager>(stamina.gameObject), ("m_textGuage", full), ("m_seMgr", se)).autoHealing = true;
            var stun = Add<Slider>("StunSlider" + side, canvas);
            Set(Add<StunManager>(stun.gameObject), ("m_textGuage", Txt("TextStun" + side, stun.gameObject)), ("m_seMgr", se));
            var charge = Add<Slider>("AttackChargeSlider" + side, canvas);
            charge.maxValue = 100;
            Add<AttackChargeManager>(charge.gameObject);
            // Only the stun image is returned; Single passes the 1P one to the player as
            // m_imgStun.
            return UiImage("ImageStun" + side, canvas, "stun").gameObject;
        }

        /// <summary>"TournamentInformationManager": prizes and the AI level of each stage per difficulty. The first
        /// one made is kept across scenes (the lobby's, where the difficulty is chosen); a later copy removes itself.</summary>
        static TournamentInformation Tournament()
        {
            // L only turns its arguments into an array, so each stage table reads as one list.
            EvroRexAI.AI_LEVEL[] L(params EvroRexAI.AI_LEVEL[] levels) => levels;
            // Each difficulty has its prize and one AI level per stage, so the stage count is the
            // list length: 4 easy, 5 normal, 6 hard and 5 endless, whose prize is 0.
            return Set(Add<TournamentInformation>("TournamentInformationManager"),
                ("m_prize_easy", 10000), ("m_stageAI_easy", L(EvroRexAI.AI_LEVEL.Level1, EvroRexAI.AI_LEVEL.Level1_Girl_Casual_1, EvroRexAI.AI_LEVEL.Level2_Girl_Rock_1, EvroRexAI.AI_LEVEL.Level3_SuperGirl)),
                ("m_prize_normal", 30000), ("m_stageAI_normal", L(EvroRexAI.AI_LEVEL.Level1_Girl_Casual_2, EvroRexAI.AI_LEVEL.Level2, EvroRexAI.AI_LEVEL.Level2_Girl_Rock_2, EvroRexAI.AI_LEVEL.Level3, EvroRexAI.AI_LEVEL.Level4_HyperGirl)),
                ("m_prize_hard", 50000), ("m_stageAI_hard", L(EvroRexAI.AI_LEVEL.Level3, EvroRexAI.AI_LEVEL.Level4_LadyKnight, EvroRexAI.AI_LEVEL.Level4_Amazoness, EvroRexAI.AI_LEVEL.LevelSister_Casual, EvroRexAI.AI_LEVEL.Level5_SpecialForce, EvroRexAI.AI_LEVEL.LevelSister_Bikini)),
                ("m_prize_endless", 0), ("m_stageAI_endless", L(EvroRexAI.AI_LEVEL.Level1, EvroRexAI.AI_LEVEL.Level2, EvroRexAI.AI_LEVEL.Level3, EvroRexAI.AI_LEVEL.Level4, EvroRexAI.AI_LEVEL.Level5)));
        }

        [Scene("EvroRex_Single")]
        static void Single()
        {
            // Made before the rest, as the lobby does; per its summary, this copy removes itself
            // when the lobby's is already kept.
            Tournament();
            Add<AdvertiseManager>("AdvertiseManager");
            var bgm = Add<BgmManager>("BgmManager");
            Add<AudioSource>(bgm.gameObject);
            var seObj = Obj("EvroRexSoundEffectManager");
            Add<AudioSource>(seObj);
            var se = Add<EvroRex.SoundEffectManager>(seObj);
            Ring();
            var cameras = SumoCameras();
            // One set of effect prefabs for the player and every CPU built below.
            var fx = new SumoEffects();

            // the play canvas: gauges, the attack buttons, the combo and gauge texts, the stopwatch
            var play = Obj("CanvasPlay");
            // Both sides get gauges, but only the 1P stun image is kept, for the player.
            var stun1P = Gauges("1P", play, se);
            Gauges("2P", play, se);
            var attackButton = Add<Button>("ButtonAttack", play);
            var bigButton = UiButton("m_buttonBigAttack", play);
            var combo = Txt("TextCombo1P", play);
            Add<Animator>(combo.gameObject);
            // The combo text also carries an Animator and AnimateText, and the AnimateText becomes
            // the player's m_textInfo.
            var comboText = Add<AnimateText>(combo.gameObject);
            var gaugeInfo = Txt("TextGaugeInfo1P", play);

            // the player: Rei, with her face, voice and the 1P UI
            var p1 = FighterBody("Player1", "Player1", "HipCollider_1P");
            // The player stands 0.35 left of the ring centre and the spawn point 0.35 right, each
            // turned a quarter turn about y, in opposite directions.
            p1.transform.position = new Vector3(-0.35f, 0, 0);
            p1.transform.rotation = Quaternion.Euler(0, -90, 0);
            var face = Obj("Face", p1);
            Add<Animator>(face);
            var voice = Obj("Voice", p1);
            Add<AudioSource>(voice);
            // Each voice list holds one clip, "rei_" plus its name: Clips("win") gives rei_win.
            AudioClip[] Clips(string name) => new[] { Asset<AudioClip>("rei_" + name) };
            Set(Add<ReiVoiceManager>(voice), ("m_gameStartVoices", Clips("game_start")), ("m_attackVoices", Clips("attack")),
                ("m_specialAttackVoices", Clips("special_attack")), ("m_guardVoices", Clips("guard")), ("m_dodgeVoices", Clips("dodge")),
                ("m_damageVoices", Clips("damage")), ("m_stanVoices", Clips("stun")), ("m_winVoices", Clips("win")), ("m_looseVoices", Clips("lose")),
                ("m_touchVoices", Clips("touch")), ("m_touchDangerousVoices", Clips("touch_dangerous")), ("m_angryVoices", Clips("angry")));
            // The player gets SingleFighter's parts and then the voice, face expression, buttons,
            // stun image and texts a CPU leaves empty.
            Set(SingleFighter(p1, GamePlayManager.PlayerMode.Player1, fx, false),
                ("m_battleVoiceMgr", voice.GetComponent<ReiVoiceManager>()), ("m_expressCtrl", Add<ExpressionController>(face)),
                ("m_buttonAttack", attackButton), ("m_buttonBigAttack", bigButton), ("m_imgStun", stun1P),
                ("m_textInfo", comboText), ("m_textGuageInfo", gaugeInfo));

            // the CPU opponents by AI level, spawned at the other side of the ring
            var spawn = Obj("SpawnPoint");
            spawn.transform.position = new Vector3(0.35f, 0, 0);
            spawn.transform.rotation = Quaternion.Euler(0, 90, 0);
            // Level 1 has two opponents and each later level one; the girls, knights and special
            // opponents each get their own field, and only the city, rock and sister bodies get
            // outfit meshes.
            var cpuMgr = Set(Add<CPUManager>("CPUManager"), ("m_spawnPoint", spawn),
                ("m_objects_Level1", new[] { Cpu("Rookie Aki", "新人アキ", fx), Cpu("Rookie Emi", "新人エミ", fx) }),
                ("m_objects_Level2", new[] { Cpu("Fighter Nana", "ナナ", fx) }),
                ("m_objects_Level3", new[] { Cpu("Veteran Saki", "サキ", fx) }),
                ("m_objects_Level4", new[] { Cpu("Champion Yuka", "ユカ", fx) }),
                ("m_objects_Level5", new[] { Cpu("Legend Mio", "ミオ", fx) }),
                ("m_object_CityGirl1", Cpu("City Girl 1", "シティガール1", fx, GirlOutfits)),
                ("m_object_CityGirl2", Cpu("City Girl 2", "シティガール2", fx, GirlOutfits)),
                ("m_object_RockGirl1", Cpu("Rock Girl 1", "ロックガール1", fx, GirlOutfits)),
                ("m_object_RockGirl2", Cpu("Rock Girl 2", "ロックガール2", fx, GirlOutfits)),
                ("m_object_SuperGirl", Cpu("Super Girl", "スーパーガール", fx)),
                ("m_object_HyperGirl", Cpu("Hyper Girl", "ハイパーガール", fx)),
                ("m_object_LadyKnight", Cpu("Lady Knight", "レディナイト", fx)),
                ("m_object_Amazoness", Cpu("Amazoness", "アマゾネス", fx)),
                ("m_object_SpecialForce", Cpu("Special Force", "特殊部隊", fx)),
                ("m_object_GardianOfEarth", Cpu("Guardian of Earth", "地球の守護者", fx)),
                ("m_object_Sister", Cpu("Sister", "お姉さん", fx, SisterOutfits)),
                ("m_object_UnityMask", Cpu("Unity Mask", "ユニティマスク", fx)),
                ("m_object_UnityMaskSuper", Cpu("Unity Mask Super", "ユニティマスク・スーパー", fx)));

            var stage = Obj("Stage");
            // The pauser returned here is bound to the pause button at the end.
            var pauser = PauseAndFps(play, stage);
            // The four audience objects are made at the scene root, not under Stage.
            var audience = Set(Add<AudienceManager>("AudienceManager", stage), ("m_audiences", Enumerable.Range(1, 4).Select(i => Obj("Audience" + i)).ToArray()));
            // the podium, set up on the ring for the ceremony: its three steps, the confetti it shows and
            // the ropes it hides
            var stand = Obj("VictoryStand");
            // The steps stand 1.5 along z: first at the centre, second at x -1, third at x 1.
            GameObject Step(string name, float x) { var g = Obj(name, stand); g.transform.position = new Vector3(x, 0, 1.5f); return g; }
            var award = Set(Add<AwardManager>("AwardManager"), ("m_victoryStandObject", stand),
                ("m_standPosition_1st", Step("Stand1st", 0)), ("m_standPosition_2nd", Step("Stand2nd", -1)), ("m_standPosition_3rd", Step("Stand3rd", 1)),
                ("m_showObjects", new[] { Obj("AwardConfetti") }), ("m_hideObjects", new[] { Obj("RingRopes") }));
            Add<AudioSource>(award.gameObject);
            var buttons = Buttons();

            // the game's canvases: base (names, stage, round, result, stars, round buttons), menu, pause,
            // continue, the stage result board and the final board
            var fields = new List<(string, object)>();
            GameObject CanvasObj(string field, bool component)
            {
                var g = UiObj(field, null);
                // With component set, the pair holds the Canvas component, otherwise the
                // GameObject; Field below only works for GameObject pairs.
                if (component) fields.Add((field, Add<Canvas>(g)));
                else fields.Add((field, g));
                return g;
            }
            void Texts(GameObject parent, params (string field, string text)[] texts)
            {
                foreach (var (f, t) in texts) fields.Add((f, UiText(f, parent, t)));
            }
            void UiButtons(GameObject parent, params string[] names)
            {
                foreach (var f in names) fields.Add((f, UiButton(f, parent)));
            }
            // The base and menu canvases store their Canvas components, and the play canvas gets
            // its Canvas added here.
            var baseCanvas = CanvasObj("m_canvasBase", true);
            CanvasObj("m_canvasMenu", true);
            fields.Add(("m_canvasPlay", Add<Canvas>(play)));
            Texts(play, ("m_textTimeInfo", ""));
            Texts(baseCanvas, ("m_textPlayerName", ""), ("m_textDifficulty", ""), ("m_textLevel", ""), ("m_textRoundInfo", ""),
                ("m_textBattleInfo", ""), ("m_textResultPrize", ""));
            // the result line stays on screen when the other canvases are switched off for the final results
            var resultLine = UiObj("CanvasResultText", null);
            Add<Canvas>(resultLine);
            Texts(resultLine, ("m_textResult", ""));
            // Each side shows two win stars, and the result boards five each.
            fields.Add(("m_player1_WinStarMgr", Stars("WinStars1P", baseCanvas, 2)));
            fields.Add(("m_player2_WinStarMgr", Stars("WinStars2P", baseCanvas, 2)));
            UiButtons(baseCanvas, "m_buttonNextRound", "m_buttonRetry", "m_buttonBack");
            var fade = UiImage("ImageFade", baseCanvas, "fade");
            Add<Animator>(fade.gameObject);
            fields.Add(("m_imageFade", fade));
            fields.Add(("m_panelForLoose", Obj("PanelForLoose", baseCanvas)));
            fields.Add(("m_imgGreat", UiImage("ImgGreat", baseCanvas, "great").gameObject));
            CanvasObj("m_canvasPause", false);
            var cont = CanvasObj("m_canvasContinue", false);
            Texts(cont, ("m_textContinueInfo", ""), ("m_labelHasMoney", ""), ("m_textHasMoney", ""), ("m_labelHasMoneyUnit", ""),
                ("m_textContinueAD", ""), ("m_textContinueMoney", ""), ("m_textContinueNo", ""));
            UiButtons(cont, "m_buttonContinue", "m_buttonContinueYes_AD", "m_buttonContinueYes_Money", "m_buttonContinueNo");
            var result = CanvasObj("m_canvasResult", false);
            // Labels get fixed English texts and values start empty for GamePlayManager to fill.
            Texts(result, ("m_labelResultTime", "Time"), ("m_textResultTime", ""), ("m_textResultTimeRank", ""), ("m_labelResultMaxCombo", "Max Combo"),
                ("m_textResultMaxCombo", ""), ("m_labelResultTechnique", "Technique"), ("m_textResultTechniqueRank", ""), ("m_labelResultTotal", "Total"),
                ("m_textResultTotalValue", ""), ("m_textResultTotal", ""), ("m_textResultTotalClearCount", ""));
            fields.Add(("m_resultStarMgr", Stars("ResultStars", result, 5)));
            // the ways to the next stage and to the ceremony show under the board (the base canvas is off then);
            // the way to the ceremony goes with the board when the ceremony starts
            UiButtons(result, "m_buttonNextLevel", "m_buttonGoToAward");
            // The label is created inside the button object, which UiName named "ButtonGoToAward".
            Texts(result.transform.Find("ButtonGoToAward").gameObject, ("m_labelGoToAward", "Go to the award"));
            var all = CanvasObj("m_canvasResultAll", false);
            Texts(all, ("m_textRanking", ""), ("m_labelLastResultTime", "Clear Time"), ("m_textLastResultTime", ""), ("m_labelLastResultTotal", "Total Score"),
                ("m_textLastResultTotalScoreValue", ""), ("m_textLastResultTotal", ""), ("m_labelLastResultPrizeBase", "Prize"),
                ("m_labelLastResultPrizeBonus", "Bonus"), ("m_labelLastResultPrizeTotal", "Total Prize"), ("m_textLastResultPrizeBase", ""),
                ("m_textLastResultPrizeBonus", ""), ("m_textLastResultPrizeTotal", ""), ("m_labelLastResultPrizeUnit", ""));
            fields.Add(("m_lastResultStarMgr", Stars("LastResultStars", all, 5)));
            UiButtons(all, "m_buttonHome");
            // Name and sprite both come from the field: "m_img1st" gives the image "Img1st" with
            // the sprite "1st".
            foreach (var f in new[] { "m_img1st", "m_img2nd", "m_img3rd", "m_imgNewRecordTime", "m_imgNewRecordScore" })
                fields.Add((f, UiImage(UiName(f), all, f.Substring(5)).gameObject));

            var center = Obj("DohyoCenter");
            var countDownAt = Obj("CountDownPosition");
            // The countdown point is 2 units above the origin, and the player's start look point
            // is 1.5 up and 5 back along z.
            countDownAt.transform.position = new Vector3(0, 2, 0);
            var lookAtStart = Obj("LookAtStart1P");
            lookAtStart.transform.position = new Vector3(0, 1.5f, -5);
            var gpm = Obj("GamePlayManager");
            Add<AudioSource>(gpm);
            // The collected pairs come first, then the managers, camera, sounds, positions and
            // countdown effect.
            var game = Set(Add<GamePlayManager>(gpm), fields.Concat(new (string, object)[]
            {
                ("m_cpuMgr", cpuMgr),
                ("m_awardMgr", award), ("m_bgmMgr", bgm), ("m_seMgr", se), ("m_audienceMgr", audience),
                ("m_camLookingCenter", cameras.GetComponentInChildren<CameraKeepLooking>()),
                ("m_audioResult1", Asset<AudioClip>("result1")), ("m_audioResult2", Asset<AudioClip>("result2")), ("m_audioResultMoney", Asset<AudioClip>("result_money")),
                ("m_dohyoCenterPosition", center), ("m_lookAtStartGame1P", lookAtStart),
                ("m_effectCountDown", Prefab("EffectCountDown")), ("m_effectCountDownPosition", countDownAt),
            }).ToArray());

            // what a tap on each button runs
            GameObject Field(string field) => (GameObject)fields.First(f => f.Item1 == field).Item2;
            Button B(string field) => Field(field).GetComponent<Button>();
            var p1Act = p1.GetComponent<EvroRexAction>();
            // The attack button passes 0 to HipAttack.
            On(attackButton, p1Act.HipAttack, 0f);
            On(bigButton.GetComponent<Button>(), p1Act.HipAttackBig);
            On(Add<Button>("ButtonGuard", play), p1Act.HipGuard);
            On(Add<Button>("ButtonDodge", play), p1Act.HipDodgeRight);
            // Next round restarts the match in place, while next level, retry and continue load
            // the single stage again.
            On(B("m_buttonNextRound"), game.GameRestart);
            On(B("m_buttonNextLevel"), game.GoToNextLevel, buttons.GoToEvroRexSingle);
            On(B("m_buttonRetry"), buttons.GoToEvroRexSingle);
            On(B("m_buttonBack"), buttons.GoToEvroRexLobby);
            On(B("m_buttonContinue"), buttons.GoToEvroRexSingle);
            On(B("m_buttonContinueYes_AD"), game.ContinueYes_AD);
            On(B("m_buttonContinueYes_Money"), game.ContinueYes_Money);
            On(B("m_buttonContinueNo"), game.ContinueNo);
            On(B("m_buttonGoToAward"), game.GoToAward);
            // Home clears the game status before going to the lobby.
            On(B("m_buttonHome"), game.ClearGameStatus, buttons.GoToEvroRexLobby);
            var pause = Field("m_canvasPause");
            // Pause and resume each run the manager's method first and the pauser's second.
            On(Add<Button>("ButtonPause", play), game.GamePause, pauser.DoPause);
            On(Add<Button>("ButtonResume", pause), game.GameResume, Pauser.Resume);
            On(Add<Button>("ButtonDropOut", pause), game.GameDropOut, buttons.GoToEvroRexLobby);
        }
    }
}
