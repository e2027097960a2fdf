// The dress-up character as the scenes hold her: the root the items search, with the child meshes
// that the built items and the hair recolour look up by name.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static readonly string[] GirlMeshes =
        {
            "BodyAll", "BodyUpperAll", "BodyUpperIn", "BodyUpperInLong", "BodyBottomAll", "BodyBottomIn", "Pants",
            "HairFrontA", "HairFront1_2", "HairFront1_4", "HairSide1_1", "HairSideInCurl", "HairSideOutHane",
            "HairBack_Tail", "HairBack_Short", "HairBack_Middle", "HairBack_Long", "HairBack_LongWide", "HairMiddleBackCull", "HairLongBackCull",
            "HairCenter", "HairFront1_1", "HairFront1_3", "HairFront3_1", "HairFront4_1", "HairFront5_1", "HairFront5_2",
            "T-Shirt", "Y-ShirtLong", "CasualJacket", "TubeTop", "OffShoulderKnit", "Camisole",
            "BunnyGirl", "BunnyGirlTail", "BunnyEar", "TrainingWear", "SchoolSwimSuits", "SwimSuits",
            "ShortDenim", "MicroShortDenim", "SkinnyDenimLowCut", "SuitsSkirt", "UniformSkirt",
            "Heel", "RunningShoes", "Mule", "Boots", "GladiatorSandal", "ShortBoot", "MiddleBoot",
            "EyeBlow", "EyeBlowTypeB", "EyeBlowTypeC", "EyeBlowTypeD", "EyeBallL", "EyeBallR",
            "Glasses", "GlassesBigFrame", "SunGlassesA", "SunGlassesB",
            "MaskJason", "CardboardFace", "Cardboard", "Goggles",
        };

        /// <summary>The character root with every child mesh, each with a renderer.</summary>
        public static GameObject Girl(string name = "Girl_Player", string tag = "Player1")
        {
            var girl = Obj(name, null, tag);
            foreach (var mesh in GirlMeshes) Add<SkinnedMeshRenderer>(mesh, girl);
            return girl;
        }

        /// <summary>"CostumeManager": the item catalogue with its icons, dressing the given character.</summary>
        public static EquipItemDictionary Costumes(GameObject girl, bool autoEquip = true)
        {
            var g = Obj("CostumeManager");
            Add<EquipItemIcon>(g);
            return Set(Add<EquipItemDictionary>(g), ("targetGameObject", girl), ("autoEquipWithStart", autoEquip));
        }
    }
}
