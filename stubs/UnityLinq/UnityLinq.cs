// Stand-in for the Unity.Linq namespace (LINQ to GameObject) that CameraManager imports; no member is called.
namespace Unity.Linq
{
    internal static class GameObjectExtensions { }
}
