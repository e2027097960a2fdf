// Parts of the fight (EvroRex_Single): the pause of the stage's objects and the FPS display.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>The stage becomes the pause group (a Pauser, its "Directional Light" stays on while
        /// paused) with "ButtonPause"/"ButtonResume"; "ShowFPS" writes to "TextFPS".</summary>
        static void PauseAndFps(GameObject canvas, GameObject stage)
        {
            Add<Pauser>(stage);
            Add<Light>("Directional Light", stage);
            Add<Button>("ButtonPause", canvas);
            Add<Button>("ButtonResume", canvas);
            Set(Add<ShowFPS>("ShowFPS", canvas), ("targetFramerate", 60), ("m_fpsLabel", Txt("TextFPS", canvas)));
        }
    }
}
