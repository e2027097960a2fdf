// Stand-in for the engine's editor gizmos (UnityEngine.Gizmos): nothing is drawn without the editor.
namespace UnityEngine
{
    public static partial class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }
}
