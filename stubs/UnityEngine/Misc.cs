// Stand-in for the engine's services (UnityEngine): Time, Debug, Application, Screen, QualitySettings,
// PlayerPrefs (kept in one file under persistentDataPath), JsonUtility, Input, yield instructions
// and the inspector attributes. What a player would see is written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class ExecuteInEditMode : Attribute { }

    public static partial class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime => Engine.deltaTime;
        public static float unscaledDeltaTime => Engine.unscaledDeltaTime;
        public static float time => Engine.time;
        public static float unscaledTime => Engine.unscaledTime;
        /// <summary>
        /// Returns the same value as unscaledTime; in Unity realtimeSinceStartup is read at the
        /// moment of the call.
        /// </summary>
        public static float realtimeSinceStartup => Engine.unscaledTime;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount => Engine.frameCount;
    }

    public static partial class Debug
    {
        public static void Log(object message) => Engine.Print("[log] " + message);
        public static void LogWarning(object message) => Engine.Print("[warning] " + message);
        public static void LogError(object message) => Engine.Print("[error] " + message);
    }

    /// <summary>
    /// Only six languages, with numeric values unlike Unity's (where English is 10), so an int
    /// saved or cast from this enum does not match the engine's.
    /// </summary>
    public enum SystemLanguage { Chinese, English, Japanese, ChineseSimplified, ChineseTraditional, Unknown }
    /// <summary>
    /// Four platforms, numbered unlike Unity's own RuntimePlatform values.
    /// </summary>
    public enum RuntimePlatform { Android, IPhonePlayer, OSXPlayer, WindowsEditor }

    public static partial class Application
    {
        /// <summary>
        /// Settable and fixed to English here; Unity's is read-only and taken from the device.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        /// <summary>
        /// Always reports Android, whatever the host runs on; Unity reports the actual platform.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "data");
        public static string version { get; set; } = "1.0";
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Only prints the URL; Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("[url] " + url);
        /// <summary>
        /// Only prints and sets the host's quit flag; Unity's Quit ends the player.
        /// </summary>
        public static void Quit() { Engine.Print("[quit]"); Engine.QuitRequested = true; }
    }

    public static partial class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static bool fullScreen { get; private set; } = true;
        public static void SetResolution(int w, int h, bool full)
        {
            width = w; height = h; fullScreen = full;
            // The new size is reported at once; in Unity a resolution switch takes effect only
            // when the current frame has finished.
            Engine.Print($"[screen] {w}x{h}");
        }
    }

    public static partial class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    /// <summary>Values live in memory and are written to prefs.json under persistentDataPath on Save and on every set.</summary>
    public static partial class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;
        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                loadedFrom = FilePath;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)))
                        values[kv.Key] = kv.Value.ValueKind == JsonValueKind.String ? kv.Value.GetString()
                            : kv.Value.TryGetInt32(out var i) && !kv.Value.GetRawText().Contains('.') ? i : (object)kv.Value.GetSingle();
                return values;
            }
        }

        static void Set(string key, object v) { Values[key] = v; Save(); }
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
        /// <summary>The saved keys and values, sorted (for the host's prefs command).</summary>
        public static IEnumerable<KeyValuePair<string, object>> All() => Values.OrderBy(kv => kv.Key, StringComparer.Ordinal);
    }

    /// <summary>Writes and reads the public and [SerializeField] fields, as the engine's JsonUtility does.</summary>
    public static partial class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(Fields(obj), options);

        static Dictionary<string, object> Fields(object obj) => obj.GetType()
            .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(Engine.IsSerialized)
            .ToDictionary(f => f.Name, f => Value(f.GetValue(obj)));

        static object Value(object v) => v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum ? v
            : v is System.Collections.IEnumerable e ? e.Cast<object>().Select(Value).ToList()
            : (object)Fields(v);

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        static object FromJson(string json, Type type)
        {
            var obj = Activator.CreateInstance(type, true);
            using var doc = JsonDocument.Parse(json);
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(Engine.IsSerialized))
                if (doc.RootElement.TryGetProperty(f.Name, out var p))
                    f.SetValue(obj, Read(p, f.FieldType));
            return obj;
        }

        static object Read(JsonElement p, Type t)
        {
            if (t.IsEnum) return Enum.ToObject(t, p.GetInt32());
            if (t == typeof(string) || t.IsPrimitive) return p.Deserialize(t, options);
            if (t.IsArray)
                return p.EnumerateArray().Select(x => Read(x, t.GetElementType())).ToArray() is var items
                    ? ToArray(items, t.GetElementType()) : null;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (System.Collections.IList)Activator.CreateInstance(t);
                foreach (var x in p.EnumerateArray()) list.Add(Read(x, t.GetGenericArguments()[0]));
                return list;
            }
            return FromJson(p.GetRawText(), t);
        }

        static Array ToArray(object[] items, Type element)
        {
            var a = Array.CreateInstance(element, items.Length);
            for (int i = 0; i < items.Length; i++) a.SetValue(items[i], i);
            return a;
        }
    }

    // ---- yield instructions ----
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed partial class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float waitTime;
        public WaitForSecondsRealtime(float time) { waitTime = time; }
    }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    // ---- input ----
    public enum KeyCode { None, Space, F, Escape, Return, A, D, S, W }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>The host sets the keys and touches of the coming frame; they last one frame.</summary>
    public static partial class Input
    {
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
        public static readonly List<Touch> Touches = new List<Touch>();
        public static bool GetKeyDown(KeyCode key) => KeysDown.Contains(key);
        public static int touchCount => Touches.Count;
        public static Touch GetTouch(int index) => Touches[index];
    }
}
