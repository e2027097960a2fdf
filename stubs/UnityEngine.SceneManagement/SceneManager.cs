// Stand-in for the engine's scene loading (UnityEngine.SceneManagement): a scene is a builder that
// the host registers (Engine.Scenes); loading one destroys the objects of the old one.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }
        public string name { get; }
    }

    public static partial class SceneManager
    {
        public static Scene GetActiveScene() => new Scene(Engine.ActiveScene);
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

        /// <summary>Progress climbs to 0.9 over a few frames; the scene switches once activation is allowed.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            if (!Engine.CanLoad(sceneName)) { Engine.LoadScene(sceneName); return op; }
            Engine.LoadAsync(op, sceneName);
            return op;
        }
    }
}
