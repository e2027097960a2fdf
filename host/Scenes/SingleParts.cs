// Parts of the fight (EvroRex_Single): the pause of the stage's objects and the FPS display.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The stage becomes the pause group (a Pauser, its "Directional Light" stays on while
        /// paused); "ShowFPS" writes to "TextFPS".</summary>
        static Pauser PauseAndFps(GameObject canvas, GameObject stage)
        {
            Add<Light>("Directional Light", stage);
            Set(Add<ShowFPS>("ShowFPS", canvas), ("targetFramerate", 60), ("m_fpsLabel", Txt("TextFPS", canvas)));
            return Add<Pauser>(stage);
        }
    }
}
