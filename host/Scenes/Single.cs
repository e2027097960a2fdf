// The fight (EvroRex_Single): a minimal stand-in of the scene; the full fight replaces it and keeps
// the call to its parts.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("EvroRex_Single")]
        static void Single()
        {
            Common();
            var stage = Obj("Stage");
            Anim(Obj("EvroRex", stage));
            Add<AudioSource>("Audience", stage);
            PauseAndFps(Obj("Canvas"), stage);
        }
    }
}
