// Stand-in for the engine's UnityEngine.AI namespace (navigation) that ReiReactionController imports; no member is called.
namespace UnityEngine.AI
{
    internal static class NavMesh { }
}
