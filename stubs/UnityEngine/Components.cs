// Stand-in for the engine's assets and built-in components (UnityEngine): Sprite, Texture, Material,
// AudioClip/AudioSource (a played clip is printed), Renderer, Camera, Light, Animator (parameters,
// triggers, and the state table a scene may give), Rigidbody and Collider. No renderer, no sound device.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public partial class Sprite : Object { }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public partial class Material : Object
    {
        public Material() { }
        /// <summary>
        /// Only name and color are copied, so texture offsets set on the source are lost, unlike
        /// Unity, whose copy takes all the material's properties.
        /// </summary>
        public Material(Material source) { name = source.name; color = source.color; }
        public Color color { get; set; } = Color.white;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
        public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out var v) ? v : Vector2.zero;
    }

    public partial class AudioClip : Object
    {
        public float length { get; set; } = 1f;
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public void Play()
        {
            // isPlaying stays true until Stop, even for a clip that does not loop, while in Unity
            // it turns false when such a clip ends.
            isPlaying = true;
            Engine.Print($"[sound] {clip?.name} ({gameObject.name}{(loop ? ", loop" : "")}, volume {volume:0.##})");
        }
        public void PlayOneShot(AudioClip c) => PlayOneShot(c, 1f);
        public void PlayOneShot(AudioClip c, float volumeScale) =>
            Engine.Print($"[sound] {c?.name} ({gameObject.name}, volume {volume * volumeScale:0.##})");
        public void Stop() { if (isPlaying) Engine.Print($"[sound stop] {clip?.name} ({gameObject.name})"); isPlaying = false; }
    }

    public partial class AudioListener : Behaviour { }

    public partial class Renderer : Component
    {
        bool _enabled = true;
        public bool enabled { get => _enabled; set => _enabled = value; }
        Material[] _materials = { new Material { name = "Default" } };
        bool instanced;
        /// <summary>As the engine does, the first read gives this renderer its own copy of the material.</summary>
        public Material material
        {
            get
            {
                if (!instanced) { instanced = true; _materials[0] = new Material(_materials[0]) { name = _materials[0].name + " (Instance)" }; }
                return _materials[0];
            }
            set { _materials[0] = value; instanced = true; }
        }
        public Material sharedMaterial { get => _materials[0]; set => _materials[0] = value; }
        /// <summary>
        /// Reading materials gives the stored array itself with no copies, unlike Unity, which
        /// instantiates every material as material does.
        /// </summary>
        public Material[] materials { get => _materials; set => _materials = value; }
    }
    public partial class MeshRenderer : Renderer { }
    public partial class SkinnedMeshRenderer : Renderer { }

    public partial class Light : Behaviour { }

    public partial class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }
        public static Camera main => allCameras.FirstOrDefault(c => c.CompareTag("MainCamera"));
        public static Camera[] allCameras => Engine.Live.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray();
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public struct LayerMask
    {
        /// <summary>Layer names by number; the host's scenes add theirs.</summary>
        public static readonly List<string> Names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string name) => Names.IndexOf(name);
    }

    public partial class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => collider?.attachedRigidbody;
    }
}
