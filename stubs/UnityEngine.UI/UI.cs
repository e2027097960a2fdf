// Stand-in for the engine's UI (UnityEngine.UI, UnityEngine.Events): the widgets keep their values;
// the host's `show` prints them. No layout, no drawing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>Keeps the persistent calls: those a scene's inspector put in the list (target, public method,
    /// argument). They are copied with the object; RemoveAllListeners leaves them.</summary>
    public partial class UnityEventBase
    {
        internal readonly List<(Object target, MethodInfo method, object arg)> persistent = new();
        public int GetPersistentEventCount() => persistent.Count;
        public Object GetPersistentTarget(int index) => persistent[index].target;
        public string GetPersistentMethodName(int index) => persistent[index].method.Name;
        protected void InvokePersistent()
        {
            foreach (var (target, method, arg) in persistent.ToArray())
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }

    public partial class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { InvokePersistent(); foreach (var l in listeners.ToArray()) l(); }
    }

    public partial class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        /// <summary>
        /// Only the runtime listeners run here, unlike Unity's UnityEvent&lt;T0&gt;, which also
        /// invokes the calls saved in the scene.
        /// </summary>
        public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
    }
}

namespace UnityEditor.Events
{
    using UnityEngine.Events;

    /// <summary>What the editor does when a call is added to an event's list in a scene's inspector.</summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEventBase e, UnityAction call) => Add(e, call, null);
        public static void AddFloatPersistentListener(UnityEventBase e, UnityAction<float> call, float arg) => Add(e, call, arg);
        static void Add(UnityEventBase e, Delegate call, object arg) => e.persistent.Add(((UnityEngine.Object)call.Target, call.Method, arg));
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public partial class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public partial class Text : Graphic
    {
        string _text = "";
        public string text { get => _text; set => _text = value ?? ""; }
    }

    public partial class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public partial class Mask : Behaviour { }

    public partial class Canvas : Behaviour { }

    public partial class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public partial class Button : Selectable
    {
        public partial class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public partial class Toggle : Selectable
    {
        public partial class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        bool _isOn;
        public bool isOn { get => _isOn; set { if (_isOn == value) return; _isOn = value; onValueChanged.Invoke(value); } }
    }

    public partial class Slider : Selectable
    {
        public partial class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        /// <summary>
        /// Changing minValue or maxValue here leaves value as it is, unlike Unity's Slider, which
        /// clamps value again to the new range.
        /// </summary>
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        float _value;
        public float value
        {
            get => _value;
            set { var v = Mathf.Clamp(value, minValue, maxValue); if (v == _value) return; _value = v; onValueChanged.Invoke(v); }
        }
    }
}
