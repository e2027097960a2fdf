// Does the engine's part for the game: starts it, loads scenes and turns typed player actions into
// what the engine would do (button presses, keys, touches), printing what the player sees and hears.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Drives the game from text commands. Start resets the engine, routes its output into Log and
    /// the heard-sound list, and loads the first scene; after that each Exec line becomes a scene
    /// load, a timed run, a simulated press, key, tap or drag, or a screen dump. Every input helper
    /// sets the Input shim, steps the engine frame by frame and then clears the input, so nothing
    /// stays held between commands. Press and Click both use Hidden and Usable to decide whether a
    /// button would take a tap, so a command fails where the player's touch would. Start must run
    /// first, because it installs the output hook and registers the scenes.
    /// </summary>
    public static class Runner
    {
        /// <summary>
        /// Sounds reported through the engine's output since the last Show or Start; Start's output
        /// hook fills it and Show prints and empties it.
        /// </summary>
        static readonly List<string> heard = new List<string>();
        /// <summary>Every line printed since Start (tests read it).</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>
        /// When false, lines still go into Log but are not written to the console; the hook reads
        /// this on every line, so it can be switched at any time.
        /// </summary>
        public static bool Echo = true;

        public static void Start(string dataDir, string lang, string scene = "title")
        {
            // Both the current and the default thread culture are made invariant, so numbers the
            // game formats or parses read the same on every machine, e.g. 1.5 never becomes "1,5".
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Engine.Reset();
            // The lists are emptied after the reset, so a second Start begins with nothing left
            // from the previous run.
            Log.Clear(); heard.Clear();
            Engine.Output = line =>
            {
                Log.Add(line);
                // A sound line keeps only what follows its first eight characters, "[sound]" and
                // the space after it: "[sound] click" is kept as "click".
                if (line.StartsWith("[sound]")) heard.Add(line.Substring(8));
                if (Echo) Console.WriteLine(line);
            };
            // A relative dataDir is resolved against the current directory once, here, and the
            // save folder keeps that absolute path.
            Application.persistentDataPath = Path.GetFullPath(dataDir);
            // Only "ja" selects Japanese; any other value gives English.
            Application.systemLanguage = lang == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;
            // The scenes are registered before the first LoadScene, so the name passed in can be
            // found; Flush follows, as Exec does after every command.
            Scenes.Register();
            UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
            Engine.Flush();
        }

        /// <summary>Runs one command line; see README for the commands.</summary>
        public static void Exec(string line)
        {
            // Words are split on spaces with empty entries dropped, so "tap  10   20" gives three
            // parts; a blank line or one starting with "#" returns at once, without a Flush.
            var parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0].StartsWith("#")) return;
            try
            {
                switch (parts[0])
                {
                    case "scene": UnityEngine.SceneManagement.SceneManager.LoadScene(parts[1]); break;
                    case "wait": Engine.Run(float.Parse(parts[1], CultureInfo.InvariantCulture)); break;
                    // Every word after the target becomes one argument: "press Foo.SetName Big
                    // Rei" passes "Big Rei", and with only the target the argument is null.
                    case "press": Press(parts[1], parts.Length > 2 ? string.Join(" ", parts.Skip(2)) : null); break;
                    case "key": Key(parts[1]); break;
                    case "tap": Tap(F(parts[1]), F(parts[2])); break;
                    case "drag": Drag(F(parts[1]), F(parts[2]), F(parts[3]), F(parts[4])); break;
                    case "show": Show(); break;
                    case "prefs": foreach (var kv in PlayerPrefs.All()) Engine.Print($"{kv.Key} = {kv.Value}"); break;
                    case "quit": Application.Quit(); break;
                    default: Engine.Print("[host] unknown command: " + parts[0]); break;
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException || e is InvalidCastException)
            {
                // A missing word (IndexOutOfRangeException), an unreadable number or a failed
                // conversion in Press ends here as one "bad command" line; exception types not
                // listed are not caught and leave Exec before its Flush.
                Engine.Print("[host] bad command: " + line);
            }
            // Flush runs after every handled command, including bad ones.
            Engine.Flush();
        }

        /// <summary>
        /// Parsed with the invariant culture, so "0.5" reads the same on any system; "0,5" throws
        /// FormatException, which Exec reports as a bad command.
        /// </summary>
        static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>A tap on the button NAME (or OBJECT:Button.onClick), or what a UI event bound to Type.Method does:
        /// calls that public method on the first active component of that type.</summary>
        public static void Press(string target, string arg = null)
        {
            string objectName = null;
            int colon = target.IndexOf(':');
            // An "OBJECT:" prefix narrows the search to a component on an object named or tagged
            // OBJECT, e.g. "PanelShop:Purchaser.Buy_Money_30K".
            if (colon >= 0) { objectName = target.Substring(0, colon); target = target.Substring(colon + 1); }
            // A plain name, or OBJECT:Button.onClick, is a button tap: "ButtonBuy" and
            // "ButtonBuy:Button.onClick" both click ButtonBuy.
            if (!target.Contains('.') || target == "Button.onClick") { Click(objectName ?? target); return; }
            // The last dot splits the type from the method, so "EvroRex.Targeting.Foo" gives type
            // "EvroRex.Targeting" and method "Foo", and the search below matches that by full
            // name.
            int dot = target.LastIndexOf('.');
            var typeName = target.Substring(0, dot);
            var methodName = target.Substring(dot + 1);
            // Every loaded assembly is scanned and the first Component type whose short or full
            // name matches wins, so two component types with the same short name resolve to
            // whichever is found first.
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => (t.Name == typeName || t.FullName == typeName) && typeof(Component).IsAssignableFrom(t));
            if (type == null) { Engine.Print("[host] no such component type: " + typeName); return; }
            // Without its flag FindObjectsOfType returns only active objects, so a component on a
            // switched-off object is reported as not active.
            var component = UnityEngine.Object.FindObjectsOfType(type).Cast<Component>()
                .FirstOrDefault(c => objectName == null || c.gameObject.name == objectName || c.gameObject.tag == objectName);
            if (component == null) { Engine.Print($"[host] no active {typeName}{(objectName != null ? " on " + objectName : "")}"); return; }
            // Candidates are public methods of that name with at most one parameter of a kind
            // Pressable accepts; the stable OrderBy puts first the one whose parameter count fits
            // whether an argument was given, so "press X.M 3" prefers M(int) over M().
            var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)
                .Where(m => m.Name == methodName && m.GetParameters().Length <= 1 && m.GetParameters().All(p => Pressable(p.ParameterType)))
                .OrderBy(m => m.GetParameters().Length == (arg == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
            // Buttons, inactive ones included, whose saved onClick entries call this method on an
            // object of this type.
            var bound = UnityEngine.Object.FindObjectsOfType<Button>(true).Where(b => Enumerable.Range(0, b.onClick.GetPersistentEventCount())
                .Any(i => type.IsInstanceOfType(b.onClick.GetPersistentTarget(i)) && b.onClick.GetPersistentMethodName(i) == methodName)).ToList();
            // If such buttons exist but none is usable, the press is refused as a tap on them
            // would be; a method bound to no button can be called once found.
            if (method == null || bound.Count > 0 && !bound.Any(Usable)) { Engine.Print($"[host] {typeName}.{methodName} can't be pressed"); return; }
            var ps = method.GetParameters();
            // Without an argument the parameter gets Convert's default: 0, false, the enum's zero
            // value or null.
            object[] args = ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) };
            try
            {
                var r = method.Invoke(component, args);
                // A method that returns IEnumerator is started as a coroutine on the component; if
                // the component is not a MonoBehaviour, no coroutine is started.
                if (r is System.Collections.IEnumerator e && component is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Engine.LogException(e.InnerException); }
        }

        /// <summary>What a UI event can pass: a number, word, flag, enum, colour or object.</summary>
        static bool Pressable(Type t) => t == typeof(int) || t == typeof(float) || t == typeof(string) || t == typeof(bool) || t.IsEnum
            || t == typeof(Color) || typeof(UnityEngine.Object).IsAssignableFrom(t);

        /// <summary>A tap on the active button of that name: runs its onClick list, unless it is hidden or can't be pressed.</summary>
        static void Click(string name)
        {
            // All buttons of that name, hidden and inactive ones too, so the message below can
            // tell a missing button from a hidden or disabled one.
            var buttons = UnityEngine.Object.FindObjectsOfType<Button>(true).Where(b => b.name == name).ToList();
            // The first usable copy gets the tap, so among duplicates a usable one wins over a
            // hidden one.
            var button = buttons.FirstOrDefault(Usable);
            if (button == null)
            {
                // An active button outside every cover that still fails Usable is not
                // interactable, so it "can't be pressed"; otherwise every copy is inactive or
                // hidden.
                Engine.Print(buttons.Count == 0 ? "[host] no button " + name
                    : buttons.Any(b => b.isActiveAndEnabled && !Hidden(b.transform)) ? $"[host] {name} can't be pressed: the tap does nothing"
                    : $"[host] {name} is hidden: the tap does nothing");
                return;
            }
            // as the engine's event system: an exception from the tap's calls is logged and the frame goes on
            try { button.onClick.Invoke(); }
            catch (Exception e) { Engine.LogException(e is TargetInvocationException t ? t.InnerException : e); }
        }

        /// <summary>
        /// Press and Click share this test; Show only checks enabled and hidden.
        /// </summary>
        static bool Usable(Button b) => b.isActiveAndEnabled && b.interactable && !Hidden(b.transform);

        static object Convert(string arg, Type t)
        {
            // A missing argument gives the type's default: 0 or false for value types, null for
            // references.
            if (arg == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return arg;
            // Enum.Parse here is case-sensitive and takes a member name or its number.
            if (t.IsEnum) return Enum.Parse(t, arg);
            // Find sees only active objects, so an unknown or inactive name passes null.
            if (t == typeof(GameObject)) return GameObject.Find(arg);
            // The component is taken from the named object; the result is null if the object is
            // missing or has no such component.
            if (typeof(Component).IsAssignableFrom(t)) return GameObject.Find(arg)?.GetComponent(t);
            // Reads "r,g,b" or "r,g,b,a" as invariant floats: "1,0,0" is red with alpha 1, and
            // fewer than three values throws IndexOutOfRangeException, reported as a bad command.
            if (t == typeof(Color)) { var c = arg.Split(',').Select(F).ToArray(); return new Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f); }
            // The remaining pressable types, int, float and bool, convert from text such as "3",
            // "0.25" or "true".
            return System.Convert.ChangeType(arg, t, CultureInfo.InvariantCulture);
        }

        public static void Key(string name)
        {
            // Key names ignore case, so "space" and "Space" both give KeyCode.Space.
            if (!Enum.TryParse<KeyCode>(name, true, out var key)) { Engine.Print("[host] no key " + name); return; }
            // The key is down for exactly one Step and released after it, so a held key can't be
            // simulated with this command.
            Input.KeysDown.Add(key);
            Engine.Step();
            Input.KeysDown.Clear();
        }

        public static void Tap(float x, float y)
        {
            // A tap takes two frames at the same point, Began and then Ended; writing index 0
            // assumes the list starts empty, which holds because every helper clears it at the
            // end.
            Input.Touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began });
            Engine.Step();
            Input.Touches[0] = new Touch { position = new Vector2(x, y), phase = TouchPhase.Ended };
            Engine.Step();
            Input.Touches.Clear();
        }

        public static void Drag(float x1, float y1, float x2, float y2)
        {
            const int steps = 10;
            var from = new Vector2(x1, y1);
            // For (0,0) to (100,50) the delta is (10,5): ten Moved frames land at (10,5) through
            // (100,50), with Began before them and Ended after, twelve Steps in all.
            var delta = new Vector2((x2 - x1) / steps, (y2 - y1) / steps);
            Input.Touches.Add(new Touch { position = from, phase = TouchPhase.Began });
            Engine.Step();
            for (int i = 1; i <= steps; i++)
            {
                Input.Touches[0] = new Touch { position = from + delta * i, deltaPosition = delta, phase = TouchPhase.Moved };
                Engine.Step();
            }
            // The Ended touch uses the exact end point and carries no delta.
            Input.Touches[0] = new Touch { position = new Vector2(x2, y2), phase = TouchPhase.Ended };
            Engine.Step();
            Input.Touches.Clear();
        }

        /// <summary>Under a switched-off canvas, or a panel whose Animator is in its Hide state, or covered by
        /// the loading canvas that ButtonManager shows over the whole screen or the title's lock panel.</summary>
        static bool Hidden(Transform t) => Covered(t) || Under(t);

        /// <summary>
        /// GameObject.Find returns only active objects, so a cover counts only while shown;
        /// anything inside the cover itself, such as its own buttons, stays reachable.
        /// </summary>
        static bool Covered(Transform t) =>
            new[] { "CanvasLoading", "PanelLock" }.Any(n => GameObject.Find(n) is GameObject cover && !t.IsChildOf(cover.transform));

        /// <summary>
        /// Walks from t up through its parents: a disabled Canvas, or an Animator whose layer 0
        /// state is Hide, on any of them hides t; an Animator with no States is skipped, and the
        /// walk ends at the root's null parent.
        /// </summary>
        static bool Under(Transform t) =>
            t != null && (t.GetComponent<Canvas>() is Canvas canvas && !canvas.enabled
                || t.GetComponent<Animator>() is Animator a && a.States != null && a.GetCurrentAnimatorStateInfo(0).IsName("Hide") || Under(t.parent));

        /// <summary>Prints the screen: active texts, buttons and images (not hidden ones), and what was heard since the last show.</summary>
        public static void Show()
        {
            Engine.Print($"== {Engine.ActiveScene} ==");
            // Only behaviours on active objects are found; disabled or hidden ones are skipped
            // below.
            foreach (var c in UnityEngine.Object.FindObjectsOfType<Behaviour>())
            {
                if (!c.enabled || Hidden(c.transform)) continue;
                switch (c)
                {
                    // A behaviour prints at most one line, from the first case it matches; texts
                    // with empty strings print nothing.
                    case Text t when t.text.Length > 0: Engine.Print($"{t.name}: {t.text}"); break;
                    case Button b: Engine.Print($"[button] {b.name}{(b.interactable ? "" : " (can't press)")}"); break;
                    case Image i when i.sprite != null: Engine.Print($"[image] {i.name}: {i.sprite.name}"); break;
                    // "0.##" prints up to two decimals: 0.5 shows as "0.5", 33.333 as "33.33" and
                    // 60 as "60".
                    case Slider s: Engine.Print($"[slider] {s.name}: {s.value:0.##}"); break;
                }
            }
            // The sounds are listed once and then cleared, so two Shows in a row report a sound
            // only the first time.
            if (heard.Count > 0) Engine.Print("heard: " + string.Join("; ", heard));
            heard.Clear();
        }
    }
}
