// Stand-in for iTween: moves, turns and scales an object over time (x, y, z, time or speed, delay, easetype, looptype),
// then sends its oncomplete message to oncompletetarget. Keys are read without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Tweens are plain objects in one static list, moved only when Advance is called, unlike iTween,
/// which adds itself as a component on the target.
/// </summary>
public class iTween
{
    public enum EaseType { linear, easeOutBounce }
    public enum LoopType { none, loop, pingPong }

    internal static readonly List<iTween> tweens = new List<iTween>();
    readonly GameObject target;
    readonly string kind;
    readonly Hashtable args;
    readonly bool relative;
    Vector3 from, to;
    float elapsed, time;
    bool started, paused;

    iTween(GameObject target, string kind, Hashtable args, bool relative)
    {
        this.target = target;
        this.kind = kind;
        this.args = args;
        this.relative = relative;
    }

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, false); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotate", args, true); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }

    // A new tween replaces the one of the same kind on that object.
    static void Launch(GameObject target, string kind, Hashtable args, bool relative)
    {
        tweens.RemoveAll(t => t.target == target && t.kind == kind);
        tweens.Add(new iTween(target, kind, args, relative));
    }

    public static void Pause(GameObject target) { foreach (var t in tweens.Where(t => t.target == target)) t.paused = true; }
    public static void Resume(GameObject target) { foreach (var t in tweens.Where(t => t.target == target)) t.paused = false; }
    public static void Stop(GameObject target) { tweens.RemoveAll(t => t.target == target); }

    internal static void Advance(float deltaTime)
    {
        foreach (var t in tweens.ToList())
            if (!t.paused && tweens.Contains(t)) t.Step(deltaTime);
    }

    float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 Value
    {
        get { return kind == "move" ? target.transform.position : kind == "scale" ? target.transform.localScale : target.transform.rotation.eulerAngles; }
        set
        {
            if (kind == "move") target.transform.position = value;
            else if (kind == "scale") target.transform.localScale = value;
            else target.transform.rotation = Quaternion.Euler(value);
        }
    }

    static readonly string[] axes = { "x", "y", "z" };

    void Step(float deltaTime)
    {
        elapsed += deltaTime;
        float delay = Number("delay", 0);
        if (elapsed < delay) return;
        if (!started)
        {
            started = true;
            from = to = Value;
            float distance = 0;
            for (int i = 0; i < 3; i++)
            {
                if (!args.ContainsKey(axes[i])) continue;
                to[i] = relative ? from[i] + Number(axes[i], 0) * 360f : Number(axes[i], 0);
                distance += (to[i] - from[i]) * (to[i] - from[i]);
            }
            time = args.ContainsKey("speed") ? (float)Math.Sqrt(distance) / Number("speed", 1) : Number("time", 1);
        }
        float fraction = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
        float eased = Ease(fraction);
        Vector3 value = Value;
        for (int i = 0; i < 3; i++)
            if (args.ContainsKey(axes[i])) value[i] = from[i] + (to[i] - from[i]) * eased;
        Value = value;
        if (fraction < 1) return;

        var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.none)
        {
            tweens.Remove(this);
            string message = args["oncomplete"] as string;
            // The message goes without an argument; this stub never reads oncompleteparams, which
            // iTween passes along.
            if (!string.IsNullOrEmpty(message)) ((args["oncompletetarget"] as GameObject) ?? target).SendMessage(message);
            return;
        }
        if (loop == LoopType.pingPong) (from, to) = (to, from);
        elapsed = delay;
    }

    float Ease(float t)
    {
        // Only easeOutBounce is eased here; any other or missing easetype moves linearly, whereas
        // iTween's default is easeOutExpo.
        if (args["easetype"] is EaseType ease && ease == EaseType.easeOutBounce)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
            if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
            return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
        }
        return t;
    }
}
