// Stand-in for the engine's Animator (UnityEngine): it keeps its parameters and, where the scene gives
// it a small state table (AnimatorStates), plays it: a trigger or a held bool leads to a state, a state
// ends after its length and goes on to its next state or back to the layer's default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public int fullPathHash { get; internal set; }
        public int shortNameHash { get; internal set; }
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        internal string path;
        public bool IsName(string name) => path == name || (path != null && path.EndsWith("." + name));
    }

    /// <summary>A state table for one Animator: states per layer with their full path names and lengths.</summary>
    public partial class AnimatorStates
    {
        public partial class State
        {
            public int Layer;
            public string Path;          // "Base Layer.EvroRex_Idle"
            public float Length = 1f;    // seconds
            public string Next;          // the state after this one ends; null: back to the layer's default; "" : stay (loop)
        }
        public readonly List<State> States = new List<State>();
        public readonly Dictionary<int, string> Defaults = new Dictionary<int, string>();
        /// <summary>trigger name -> state (on its layer).</summary>
        public readonly Dictionary<string, string> Triggers = new Dictionary<string, string>();
        /// <summary>bool name -> state held while the bool is true.</summary>
        public readonly Dictionary<string, string> Bools = new Dictionary<string, string>();
        /// <summary>integer parameter name -> (value -> state).</summary>
        public readonly Dictionary<string, Dictionary<int, string>> Integers = new Dictionary<string, Dictionary<int, string>>();
        /// <summary>integer parameter name -> the trigger that takes its transition (value and trigger, as from Any State).</summary>
        public readonly Dictionary<string, string> IntegerTriggers = new Dictionary<string, string>();

        public State Add(int layer, string path, float length, string next = null)
        {
            var s = new State { Layer = layer, Path = path, Length = length, Next = next };
            States.Add(s);
            if (!Defaults.ContainsKey(layer)) Defaults[layer] = path;
            return s;
        }
        internal State Find(string path) => States.FirstOrDefault(s => s.Path == path || s.Path.EndsWith("." + path));
    }

    public partial class Animator : Behaviour
    {
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        readonly Dictionary<int, string> names = new Dictionary<int, string>();
        readonly Dictionary<int, (AnimatorStates.State state, float time)> current = new Dictionary<int, (AnimatorStates.State, float)>();
        readonly Dictionary<int, float> weights = new Dictionary<int, float>();
        public float speed { get; set; } = 1f;
        public AnimatorStates States { get; set; }

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in Encoding.UTF8.GetBytes(name))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        int Key(string name) { var h = StringToHash(name); names[h] = name; return h; }

        public void SetTrigger(string name) => SetTrigger(Key(name));
        /// <summary>
        /// The transitions are taken at once, inside this call, while Unity's Animator takes them
        /// in its next update; the same holds for SetBool and SetInteger.
        /// </summary>
        public void SetTrigger(int id) { parameters[id] = true; Evaluate(); }
        public void ResetTrigger(string name) => ResetTrigger(Key(name));
        public void ResetTrigger(int id) => parameters.Remove(id);
        public void SetBool(string name, bool value) => SetBool(Key(name), value);
        public void SetBool(int id, bool value)
        {
            bool was = GetBool(id);
            parameters[id] = value;
            Evaluate();
            // a state held by this bool ends when the bool is turned off
            if (was && !value && States != null)
                foreach (var t in States.Bools.Where(b => StringToHash(b.Key) == id))
                {
                    var s = States.Find(t.Value);
                    if (current.TryGetValue(s.Layer, out var c) && c.state == s) ToDefault(s.Layer);
                }
        }
        public bool GetBool(string name) => GetBool(Key(name));
        public bool GetBool(int id) => parameters.TryGetValue(id, out var v) && v is bool b && b;
        public void SetInteger(string name, int value) => SetInteger(Key(name), value);
        public void SetInteger(int id, int value) { parameters[id] = value; Evaluate(); }
        public int GetInteger(string name) => GetInteger(Key(name));
        public int GetInteger(int id) => parameters.TryGetValue(id, out var v) && v is int i ? i : 0;
        /// <summary>
        /// Floats are stored but never run Evaluate, so no float takes a transition here, unlike
        /// Unity, whose transition conditions can test float parameters.
        /// </summary>
        public void SetFloat(string name, float value) => parameters[Key(name)] = value;
        public void SetFloat(int id, float value) => parameters[id] = value;
        public float GetFloat(string name) => GetFloat(Key(name));
        public float GetFloat(int id) => parameters.TryGetValue(id, out var v) && v is float f ? f : 0f;
        public void SetLayerWeight(int layer, float weight) => weights[layer] = weight;
        public float GetLayerWeight(int layer) => weights.TryGetValue(layer, out var w) ? w : layer == 0 ? 1f : 0f;

        public void Play(string stateName) => Play(stateName, -1);
        /// <summary>
        /// The state changes at once and the layer argument is ignored: the layer is that of the
        /// first state whose path matches, while Unity's Play starts the state on the given layer
        /// at the next update.
        /// </summary>
        public void Play(string stateName, int layer)
        {
            var s = States?.Find(stateName);
            if (s != null) current[s.Layer] = (s, 0f);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            if (!current.TryGetValue(layer, out var c))
            {
                // With no table, or no default for the layer, this stub returns an all-zero info,
                // while Unity reports the state the controller is in.
                if (States != null && States.Defaults.TryGetValue(layer, out var d)) c = (States.Find(d), 0f);
                else return new AnimatorStateInfo();
            }
            return new AnimatorStateInfo
            {
                path = c.state.Path,
                fullPathHash = StringToHash(c.state.Path),
                shortNameHash = StringToHash(c.state.Path.Substring(c.state.Path.IndexOf('.') + 1)),
                length = c.state.Length,
                normalizedTime = c.state.Length > 0 ? c.time / c.state.Length : 1f,
            };
        }

        /// <summary>Takes the transitions that the parameters now ask for.</summary>
        void Evaluate()
        {
            if (States == null) return;
            foreach (var t in States.Triggers)
            {
                var id = StringToHash(t.Key);
                if (parameters.TryGetValue(id, out var v) && v is bool b && b)
                {
                    parameters.Remove(id);
                    Play(t.Value);
                }
            }
            foreach (var t in States.Bools)
            {
                var s = States.Find(t.Value);
                bool on = GetBool(t.Key);
                bool inIt = current.TryGetValue(s.Layer, out var c) && c.state == s;
                if (on && !inIt) current[s.Layer] = (s, 0f);
            }
            foreach (var t in States.Integers)
                if (t.Value.TryGetValue(GetInteger(t.Key), out var path))
                {
                    var s = States.Find(path);
                    if (States.IntegerTriggers.TryGetValue(t.Key, out var trigger))
                    {
                        if (parameters.Remove(StringToHash(trigger))) current[s.Layer] = (s, 0f);
                    }
                    else if (!(current.TryGetValue(s.Layer, out var c) && c.state == s)) current[s.Layer] = (s, 0f);
                }
        }

        void ToDefault(int layer)
        {
            if (States.Defaults.TryGetValue(layer, out var d)) current[layer] = (States.Find(d), 0f);
            else current.Remove(layer);
        }

        /// <summary>Advances the states by one frame (the engine calls it after Update).</summary>
        internal void Tick(float dt)
        {
            if (States == null || !isActiveAndEnabled) return;
            foreach (var layer in current.Keys.ToList())
            {
                var (s, t) = current[layer];
                t += dt * speed;
                bool held = States.Bools.Any(b => b.Value == s.Path && GetBool(b.Key));
                if (t >= s.Length && !held && s.Next != "")
                {
                    // The next state starts at once with no blending, unlike Unity's transitions,
                    // which can cross-fade over a set duration.
                    if (s.Next == null) ToDefault(layer); else Play(s.Next);
                }
                else current[layer] = (s, t);
            }
            foreach (var l in States.Defaults.Keys) if (!current.ContainsKey(l)) ToDefault(l);
        }
    }
}
