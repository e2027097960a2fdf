// Stand-in for iTween and iTweenEvent: a tween jumps to its end value at once and sends its
// oncomplete message when its time is up.
using System.Collections;
using UnityEngine;

public partial class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutCubic, easeInOutSine }

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        // An odd trailing argument is dropped silently; iTween's Hash reports an error for an odd
        // count.
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        return h;
    }

    static float F(Hashtable h, string key, float current) => h.ContainsKey(key) ? System.Convert.ToSingle(h[key]) : current;

    static Vector3 Axes(Hashtable h, Vector3 v) => new Vector3(F(h, "x", v.x), F(h, "y", v.y), F(h, "z", v.z));

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        target.transform.localScale = args["scale"] is Vector3 s ? s : Axes(args, target.transform.localScale);
        Complete(target, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        bool local = args["islocal"] is bool b && b;
        var e = args["rotation"] is Vector3 r ? r : Axes(args, local ? target.transform.localEulerAngles : target.transform.eulerAngles);
        if (local) target.transform.localEulerAngles = e; else target.transform.eulerAngles = e;
        Complete(target, args);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        // islocal is ignored here, unlike iTween's MoveTo, which moves in local space when it is
        // set.
        target.transform.position = args["position"] is Vector3 p ? p : Axes(args, target.transform.position);
        Complete(target, args);
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        target.transform.Translate(args["amount"] is Vector3 a ? a : Axes(args, Vector3.zero), Space.World);
        Complete(target, args);
    }

    static void Complete(GameObject target, Hashtable args)
    {
        if (!(args["oncomplete"] is string message)) return;
        var receiver = args["oncompletetarget"] as GameObject ?? target;
        // The wait is the time value alone; delay and speed are ignored, unlike iTween, which also
        // waits out delay.
        Engine.Later(F(args, "time", 1f), () => { if (receiver != null) receiver.SendMessage(message, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver); });
    }
}

/// <summary>A named tween set up on an object; Play applies it to that object.</summary>
public partial class iTweenEvent : MonoBehaviour
{
    public enum TweenType { MoveTo, RotateTo, ScaleTo }
    public string tweenName = "";
    public TweenType type;
    public Vector3 value;

    public static iTweenEvent GetEvent(GameObject obj, string tweenName)
    {
        foreach (var e in obj.GetComponents<iTweenEvent>())
            if (e.tweenName == tweenName) return e;
        throw new System.ArgumentException("No tween named " + tweenName + " on " + obj.name);
    }

    public void Play()
    {
        Engine.Print("[tween] " + tweenName + " on " + gameObject.name);
        var args = Hash(type == TweenType.MoveTo ? "position" : type == TweenType.RotateTo ? "rotation" : "scale", value);
        switch (type)
        {
            case TweenType.MoveTo: iTween.MoveTo(gameObject, args); break;
            case TweenType.RotateTo: iTween.RotateTo(gameObject, args); break;
            default: iTween.ScaleTo(gameObject, args); break;
        }
    }

    static Hashtable Hash(params object[] args) => iTween.Hash(args);
}
