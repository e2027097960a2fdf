// The lobby (EvroRex_Lobby): a minimal stand-in of the scene; the full lobby replaces it and keeps
// the call to its parts.
namespace Host
{
    public static partial class Scenes
    {
        [Scene("EvroRex_Lobby")]
        static void Lobby()
        {
            Common();
            HowToAndMusic(Obj("Canvas"));
        }
    }
}
