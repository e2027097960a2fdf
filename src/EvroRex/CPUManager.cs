/*
 * Picks a CPU opponent for an AI level, spawns a copy of its model under a spawn point, and
 * dresses the copy by switching child parts on and off. ShowCPU drives this. The two-argument
 * GetObjectByLevel draws a character while avoiding listed names. The pick is cloned and the clone
 * is written back into its CharacterData. The level then chooses an outfit routine. CharacterData
 * is a class, so m_NowCharacterData and the sister field can be one object, and the routines then
 * act on the spawned clone. Outfits share parts, so every routine needs the other outfits hidden
 * first.
 */
using System.Collections.Generic;

using UnityEngine;

namespace EvroRex {
    public partial class CPUManager : MonoBehaviour {
        /// <summary>
        /// This pool serves Level1 and any level that the single-argument GetObjectByLevel has no
        /// case for. Each call draws one entry at random, so the array must not be empty.
        /// </summary>
        [SerializeField]
        private CharacterData[] m_objects_Level1;
        /// <summary>
        /// The Level2 to Level5 pools use the same draw. With an empty array, Random.Range(0, 0)
        /// returns 0 and the index throws.
        /// </summary>
        [SerializeField]
        private CharacterData[] m_objects_Level2;
        [SerializeField]
        private CharacterData[] m_objects_Level3;
        [SerializeField]
        private CharacterData[] m_objects_Level4;
        [SerializeField]
        private CharacterData[] m_objects_Level5;
        [SerializeField]
        private CharacterData m_object_CityGirls;
        [SerializeField]
        private CharacterData m_object_RockGirls;

        /// <summary>
        /// These are fixed entries for the four girl levels, and ShowCPU dresses each one with its
        /// own outfit routine.
        /// </summary>
        [SerializeField]
        private CharacterData m_object_CityGirl1;
        [SerializeField]
        private CharacterData m_object_CityGirl2;
        [SerializeField]
        private CharacterData m_object_RockGirl1;
        [SerializeField]
        private CharacterData m_object_RockGirl2;

        /// <summary>
        /// These fixed entries are returned directly for their named levels, and ShowCPU applies no
        /// outfit change to them.
        /// </summary>
        [SerializeField]
        private CharacterData m_object_SuperGirl;
        [SerializeField]
        private CharacterData m_object_HyperGirl;
        [SerializeField]
        private CharacterData m_object_LadyKnight;
        [SerializeField]
        private CharacterData m_object_Amazoness;
        [SerializeField]
        private CharacterData m_object_SpecialForce;
        [SerializeField]
        private CharacterData m_object_GardianOfEarth;

        /// <summary>
        /// The sister outfit routines and the hair tint always act on this entry's CharObj,
        /// whichever character is current.
        /// </summary>
        [SerializeField]
        private CharacterData m_object_Sister;

        /// <summary>
        /// This entry is returned for LevelUnityMask and by GetCpuGameObject_UnityMan, which hands
        /// back CharObj itself rather than a clone.
        /// </summary>
        [SerializeField]
        private CharacterData m_object_UnityMask;
        [SerializeField]
        private CharacterData m_object_UnityMaskSuper;

        /// <summary>
        /// This is the parent for spawned clones, and Instantiate places each clone relative to it.
        /// </summary>
        [SerializeField]
        private GameObject m_spawnPoint;

        /// <summary>
        /// This holds the entry chosen by the last ShowCPU. It is null before the first call, and
        /// the hair tint then does nothing.
        /// </summary>
        private CharacterData m_NowCharacterData;

        // Use this for initialization
        void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}

        /// <summary>
        /// This shows the bikini outfit on whatever CharObj the sister entry holds and returns that
        /// object itself. It does not hide other outfits first, so parts left on by an earlier
        /// outfit stay on.
        /// </summary>
        public GameObject GetCpuGameObject_Sister() {
            SetCloth_Bikini_ForSister();
            return m_object_Sister.CharObj;
        }

        public GameObject GetCpuGameObject_UnityMan() {
            return m_object_UnityMask.CharObj;
        }

        /// <summary>
        /// lstGo lists names to avoid, matched against CharName in the current language. After the
        /// pick, CharObj is replaced by the clone, so the outfit calls below change the spawned
        /// copy. A later ShowCPU for the same entry then clones this copy.
        /// </summary>
        public void ShowCPU(EvroRexAI.AI_LEVEL lv, List<string> lstGo) {
            GameObject item = null;
            m_NowCharacterData = GetObjectByLevel(lv, lstGo);

            item = Instantiate(m_NowCharacterData.CharObj, m_spawnPoint.transform);
            m_NowCharacterData.CharObj = item;

            // Only the sister and the four girl levels change clothing, and every other level
            // keeps the model as spawned. The sister cases repeat the hide-then-show already done
            // inside GetObjectByLevel, this time on the clone.
            switch(lv) {
                case EvroRexAI.AI_LEVEL.LevelSister_Casual:
                    HideCloth_ForSister();
                    SetCloth_Casual_ForSister();
                    break;
                case EvroRexAI.AI_LEVEL.LevelSister_Bikini:
                    HideCloth_ForSister();
                    SetCloth_Bikini_ForSister();
                    break;
                case EvroRexAI.AI_LEVEL.Level1:
                break;
                case EvroRexAI.AI_LEVEL.Level1_Girl_Casual_1:
                    // All four girl outfits are hidden before one is shown because they share
                    // parts: Casual1 and Rock2 both use fb02, and Rock1 and Rock2 both use c02_top
                    // and c02_bottom. Hiding after showing would switch a shared part back off.
                    BeforeSetCloth_ForAllGirls();
                    SetCloth_Casual1_ForAllGirls(m_NowCharacterData);
                break;
                case EvroRexAI.AI_LEVEL.Level1_Girl_Casual_2:
                    BeforeSetCloth_ForAllGirls();
                    SetCloth_Casual2_ForAllGirls(m_NowCharacterData);
                break;
                case EvroRexAI.AI_LEVEL.Level2:
                    break;
                case EvroRexAI.AI_LEVEL.Level2_Girl_Rock_1:
                    BeforeSetCloth_ForAllGirls();
                    SetCloth_Rock1_ForAllGirls(m_NowCharacterData);
                break;
                case EvroRexAI.AI_LEVEL.Level2_Girl_Rock_2:
                    BeforeSetCloth_ForAllGirls();
                    SetCloth_Rock2_ForAllGirls(m_NowCharacterData);
                break;
                default:
                break;
            }
        }

        public CharacterData GetNowCharacterData() {
            return m_NowCharacterData;
        }

        /// <summary>
        /// Plain levels draw uniformly from their pool, because Random.Range's int form excludes
        /// its upper bound; for example, a pool of 4 yields an index from 0 to 3. Named levels
        /// return one fixed entry. The sister cases also re-dress the sister's current CharObj
        /// before returning it.
        /// </summary>
        public CharacterData GetObjectByLevel(EvroRexAI.AI_LEVEL lv) {
            switch(lv) {
                case EvroRexAI.AI_LEVEL.Level1:
                    return m_objects_Level1[UnityEngine.Random.Range(0, m_objects_Level1.Length)];
                case EvroRexAI.AI_LEVEL.Level2:
                    return m_objects_Level2[UnityEngine.Random.Range(0, m_objects_Level2.Length)];
                case EvroRexAI.AI_LEVEL.Level3:
                    return m_objects_Level3[UnityEngine.Random.Range(0, m_objects_Level3.Length)];
                case EvroRexAI.AI_LEVEL.Level4:
                    return m_objects_Level4[UnityEngine.Random.Range(0, m_objects_Level4.Length)];
                case EvroRexAI.AI_LEVEL.Level5:
                    return m_objects_Level5[UnityEngine.Random.Range(0, m_objects_Level5.Length)];
                case EvroRexAI.AI_LEVEL.LevelSister_Casual:
                    HideCloth_ForSister();
                    SetCloth_Casual_ForSister();
                    return m_object_Sister;
                case EvroRexAI.AI_LEVEL.LevelSister_Bikini:
                    HideCloth_ForSister();
                    SetCloth_Bikini_ForSister();
                    return m_object_Sister;
                case EvroRexAI.AI_LEVEL.LevelUnityMask:
                    return m_object_UnityMask;
                case EvroRexAI.AI_LEVEL.LevelUnityMaskSuper:
                    return m_object_UnityMaskSuper;
                case EvroRexAI.AI_LEVEL.Level1_Girl_Casual_1:
                    return m_object_CityGirl1;
                case EvroRexAI.AI_LEVEL.Level1_Girl_Casual_2:
                    return m_object_CityGirl2;
                case EvroRexAI.AI_LEVEL.Level2_Girl_Rock_1:
                    return m_object_RockGirl1;
                case EvroRexAI.AI_LEVEL.Level2_Girl_Rock_2:
                    return m_object_RockGirl2;
                case EvroRexAI.AI_LEVEL.Level3_SuperGirl:
                    return m_object_SuperGirl;
                case EvroRexAI.AI_LEVEL.Level4_HyperGirl:
                    return m_object_HyperGirl;
                case EvroRexAI.AI_LEVEL.Level4_LadyKnight:
                    return m_object_LadyKnight;
                case EvroRexAI.AI_LEVEL.Level4_Amazoness:
                    return m_object_Amazoness;
                case EvroRexAI.AI_LEVEL.Level5_SpecialForce:
                    return m_object_SpecialForce;
                case EvroRexAI.AI_LEVEL.Level5_GardianOfEarth:
                    return m_object_GardianOfEarth;
                // Any level not listed above is served from the Level1 pool.
                default:
                    return m_objects_Level1[UnityEngine.Random.Range(0, m_objects_Level1.Length)];
            }
        }

        /// <summary>
        /// This tries up to 10 picks for one whose CharName is not in lstGo, then returns an
        /// unfiltered pick that may be in the list. For example, in a Level1 pool of 3 with 2
        /// listed names, each try succeeds with chance 1/3, and all 10 fail with chance (2/3)^10,
        /// about 1.7%. Fixed levels give the same entry on every try. lstGo must not be null, since
        /// Contains is called on it.
        /// </summary>
        public CharacterData GetObjectByLevel(EvroRexAI.AI_LEVEL lv, List<string> lstGo) {
            for(int count = 0; 10 > count; count ++) {
                // This logs the list object, and List's ToString shows its type rather than its
                // names.
                Debug.Log(lstGo);
                CharacterData csData = GetObjectByLevel(lv);
                if(!lstGo.Contains(csData.CharName)) {
                    return csData;
                }
            }

            return GetObjectByLevel(lv);
        }

        /// <summary>
        /// This passes false to each girl outfit routine so that all of their parts end up off,
        /// ready for one set to be turned on.
        /// </summary>
        private void BeforeSetCloth_ForAllGirls() {
            SetCloth_Casual1_ForAllGirls(m_NowCharacterData, false);
            SetCloth_Casual2_ForAllGirls(m_NowCharacterData, false);
            SetCloth_Rock1_ForAllGirls(m_NowCharacterData, false);
            SetCloth_Rock2_ForAllGirls(m_NowCharacterData, false);
        }

        /// <summary>
        /// Each girl routine toggles four named child parts of cd.CharObj together. visibility
        /// defaults to true, and false hides those same parts.
        /// </summary>
        private void SetCloth_Casual1_ForAllGirls(CharacterData cd, bool visibility = true) {
            cd.CharObj.FindDeep("c01_top", true).SetActive(visibility);
            cd.CharObj.FindDeep("c01_bottom", true).SetActive(visibility);
            cd.CharObj.FindDeep("fb02", true).SetActive(visibility);
            cd.CharObj.FindDeep("hair14", true).SetActive(visibility);
        }
        private void SetCloth_Casual2_ForAllGirls(CharacterData cd, bool visibility = true) {
            cd.CharObj.FindDeep("c04_top", true).SetActive(visibility);
            cd.CharObj.FindDeep("c04_bottom", true).SetActive(visibility);
            cd.CharObj.FindDeep("fb01", true).SetActive(visibility);
            cd.CharObj.FindDeep("hair16", true).SetActive(visibility);
        }
        private void SetCloth_Rock1_ForAllGirls(CharacterData cd, bool visibility = true) {
            cd.CharObj.FindDeep("c02_top", true).SetActive(visibility);
            cd.CharObj.FindDeep("c02_bottom", true).SetActive(visibility);
            cd.CharObj.FindDeep("fb04", true).SetActive(visibility);
            cd.CharObj.FindDeep("hair11", true).SetActive(visibility);
        }
        private void SetCloth_Rock2_ForAllGirls(CharacterData cd, bool visibility = true) {
            cd.CharObj.FindDeep("c02_top", true).SetActive(visibility);
            cd.CharObj.FindDeep("c02_bottom", true).SetActive(visibility);
            cd.CharObj.FindDeep("fb02", true).SetActive(visibility);
            cd.CharObj.FindDeep("hair03", true).SetActive(visibility);
        }

        /// <summary>
        /// This turns off all three sister outfits and all six body meshes. BodyIn, BodyUpperIn and
        /// BodyBottomIn are only ever switched off in this file. It must run before a Set routine,
        /// because the casual and bikini outfits never touch HairBack_Long, which the OL outfit
        /// turns on.
        /// </summary>
        private void HideCloth_ForSister() {
            SetCloth_Casual_ForSister(false);
            SetCloth_OL_ForSister(false);
            SetCloth_Bikini_ForSister(false);   
            m_object_Sister.CharObj.FindDeep("BodyAll", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("BodyBottomIn", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("BodyIn", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("BodyBottomAll", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("BodyUpperAll", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("BodyUpperIn", true).SetActive(false);
        }
        
        /// <summary>
        /// HairSideLong and the HairFront pieces are forced off even when visibility is true, so
        /// showing this outfit clears OL-only hair. The hair tint at the end runs on hides too.
        /// </summary>
        private void SetCloth_Casual_ForSister(bool visibility = true) {
            m_object_Sister.CharObj.FindDeep("HairBack_Tail", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairSideLong", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront1_2", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront1_3", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront1_4", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront3_1", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairBack_Middle", true).SetActive(false);

            m_object_Sister.CharObj.FindDeep("HairTwinTail", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairFront_Gorgeous", true).SetActive(visibility);
            
            m_object_Sister.CharObj.FindDeep("HairHarleyBackForFront", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairHarleyBack", true).SetActive(visibility);

            m_object_Sister.CharObj.FindDeep("TubeTop", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("BodyAll", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("MicroShortDenim", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("GladiatorSandal", true).SetActive(visibility);

            ChangeHairColor_ForSister();
        }

        /// <summary>
        /// Every sister routine forces HairBack_Middle off, so nothing shown here turns it on.
        /// </summary>
        private void SetCloth_OL_ForSister(bool visibility = true) {
            m_object_Sister.CharObj.FindDeep("HairBack_Tail", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairSideLong", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairFront1_2", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairFront1_3", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairFront1_4", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairFront3_1", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairBack_Middle", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairBack_Long", true).SetActive(visibility);

            m_object_Sister.CharObj.FindDeep("BodyUpperAll", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("BodyBottomAll", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("NoSleeveShirt", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HighWaistSkirt", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("GladiatorSandal", true).SetActive(visibility);

            ChangeHairColor_ForSister();
        }

        /// <summary>
        /// This outfit matches the casual one, except that it shows SwimSuits with BodyAll instead
        /// of the top, shorts and sandals.
        /// </summary>
        private void SetCloth_Bikini_ForSister(bool visibility = true) {
            m_object_Sister.CharObj.FindDeep("HairBack_Tail", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairSideLong", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront1_2", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront1_3", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront1_4", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairFront3_1", true).SetActive(false);
            m_object_Sister.CharObj.FindDeep("HairBack_Middle", true).SetActive(false);

            //For All
            m_object_Sister.CharObj.FindDeep("HairTwinTail", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairFront_Gorgeous", true).SetActive(visibility);

            m_object_Sister.CharObj.FindDeep("HairHarleyBackForFront", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("HairHarleyBack", true).SetActive(visibility);

            m_object_Sister.CharObj.FindDeep("BodyAll", true).SetActive(visibility);
            m_object_Sister.CharObj.FindDeep("SwimSuits", true).SetActive(visibility);

            ChangeHairColor_ForSister();
        }

        /// <summary>
        /// Tints every renderer on the sister whose name contains "Hair", whichever character is
        /// current. It does nothing before a character has been chosen. Reading .material gives
        /// each renderer its own material instance.
        /// </summary>
        private void ChangeHairColor_ForSister() {
            if(m_NowCharacterData == null) {
                return;
            }

            // GetComponentsInChildren includes the root and, by default, skips inactive children,
            // so hair that is hidden at this moment is not tinted.
            Renderer[] renderers = m_object_Sister.CharObj.GetComponentsInChildren<Renderer>();
                                
            foreach(Renderer item in renderers) {
                if(item.name.Contains("Hair")) {
                    if(item.material != null) {
                        // The components are given on a 0 to 255 scale and divided by 255, because
                        // Color takes values from 0 to 1. That gives 1.0, about 0.502, about 0.835
                        // and an alpha of 1.0.
                        item.material.color = new Color(255.0f / 255.0f, 128.0f / 255.0f, 213.0f / 255.0f, 255.0f / 255.0f);
                    }   
                }
            }
        }
    }
}
