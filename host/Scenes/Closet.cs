// The dress-up scene: the character stands with her rig.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("EvroRex_Closet")]
        static void Closet()
        {
            Common();
            var girl = Girl();
            Costumes(girl);
            CharacterRig(girl);
        }
    }
}
