// Stand-in for iTween, the tweening library, and its iTweenPath: a small working replacement with
// the calls, keys and kinds that the game uses. Keys match without case. Only the axes given change.
// "time" is in seconds (1 s when neither time nor speed is given, at once when 0 or less), "speed"
// per second; RotateBy amounts are whole turns. A new tween of the same kind on an object replaces
// the running one. Tweens step in the Engine stand-in's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum LoopType { none, loop, pingPong }
    public enum EaseType { linear, easeOutBounce }

    static readonly List<iTween> tweens = new List<iTween>();
    GameObject target;
    string kind;
    Func<Vector3> get;
    Action<Vector3> set;
    Vector3[] points;
    Vector3 shake;
    Hashtable args;
    float time, elapsed;
    LoopType loop;
    int steps;
    bool paused;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        bool local = args["islocal"] is true;
        var from = local ? transform.localPosition : transform.position;
        // A path is followed in straight segments between its nodes here; iTween runs a smoothed
        // curve through them.
        var to = args["path"] is Vector3[] path ? path : new[] { Axes(args, from) };
        Start(target, "move", args, from, to, local ? () => transform.localPosition : () => transform.position,
            local ? v => transform.localPosition = v : v => transform.position = v);
    }

    public static void MoveBy(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        var from = transform.localPosition;
        Start(target, "move", args, from, new[] { from + Axes(args, default) }, () => transform.localPosition, v => transform.localPosition = v);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        var from = transform.localScale;
        Start(target, "scale", args, from, new[] { Axes(args, from) }, () => transform.localScale, v => transform.localScale = v);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        var from = transform.eulerAngles;
        Start(target, "rotate", args, from, new[] { Axes(args, from) }, () => transform.eulerAngles, v => transform.eulerAngles = v);
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        var from = transform.eulerAngles;
        Start(target, "rotate", args, from, new[] { from + Axes(args, default) * 360 }, () => transform.eulerAngles, v => transform.eulerAngles = v);
    }

    /// <summary>Shakes about the rotation it starts from, less as it goes, and ends there.</summary>
    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        var transform = target.transform;
        var from = transform.eulerAngles;
        Start(target, "shake", args, from, new[] { from }, () => transform.eulerAngles, v => transform.eulerAngles = v, Axes(args, default));
    }

    /// <summary>Pauses every tween of the object where it stands.</summary>
    public static void Pause(GameObject target) => SetPaused(target, true);

    /// <summary>Goes on from where the tweens of the object were paused.</summary>
    public static void Resume(GameObject target) => SetPaused(target, false);

    static void SetPaused(GameObject target, bool paused)
    {
        var changed = tweens.Where(t => t.target == target && t.paused != paused).ToList();
        changed.ForEach(t => t.paused = paused);
        if (changed.Count > 0) Engine.Log($"{target.name}: tweens {(paused ? "paused" : "resumed")}");
    }

    static Vector3 Axes(Hashtable args, Vector3 basis) =>
        new Vector3(Axis(args, "x", basis.x), Axis(args, "y", basis.y), Axis(args, "z", basis.z));

    static float Axis(Hashtable args, string key, float basis) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : basis;

    static void Start(GameObject target, string kind, Hashtable args, Vector3 from, Vector3[] to,
        Func<Vector3> get, Action<Vector3> set, Vector3 shake = default)
    {
        tweens.RemoveAll(t => t.target == target && t.kind == kind);
        var tween = new iTween { target = target, kind = kind, args = args, get = get, set = set, shake = shake };
        tween.points = new[] { from }.Concat(to).ToArray();
        tween.time = args.ContainsKey("time") ? Axis(args, "time", 1)
            : args.ContainsKey("speed") ? tween.Length() / Axis(args, "speed", 1) : 1;
        tween.loop = args["looptype"] is LoopType loop ? loop : LoopType.none;
        Engine.Log(FormattableString.Invariant($"{target.name}: {kind} to {(kind == "shake" ? shake : to.Last())} in {tween.time:0.00} s")
            + (tween.loop == LoopType.none ? "" : ", " + tween.loop));
        tweens.Add(tween);
        if (tween.time <= 0) tween.Finish();
    }

    float Length()
    {
        float length = 0;
        for (int i = 1; i < points.Length; i++) length += Vector3.Distance(points[i - 1], points[i]);
        return length;
    }

    internal static void Step(float seconds)
    {
        foreach (var tween in tweens.ToList())
            if (!tween.paused && tweens.Contains(tween)) tween.Advance(seconds);
    }

    internal static void Clear() => tweens.Clear();

    void Advance(float seconds)
    {
        elapsed += seconds;
        if (elapsed < time - 1e-4f)
        {
            set(At(elapsed / time));
            return;
        }
        if (loop == LoopType.none)
        {
            Finish();
            return;
        }
        elapsed = 0;
        if (loop == LoopType.pingPong) Array.Reverse(points);
        set(points[0]);
    }

    void Finish()
    {
        tweens.Remove(this);
        set(points.Last());
        Engine.Log($"{target.name}: {kind} ended at {get()}");
        if (args["oncomplete"] is string message)
            (args["oncompletetarget"] as GameObject ?? target).SendMessage(message);
    }

    Vector3 At(float part)
    {
        // The shake swings to alternating sides each frame with a linearly falling size; iTween
        // shakes by random amounts.
        if (kind == "shake") return points[0] + shake * ((1 - part) * (++steps % 2 == 0 ? 1 : -1));
        // Any easetype but easeOutBounce, or none, moves linearly here; iTween's default is
        // easeOutExpo.
        if (args["easetype"] is EaseType.easeOutBounce) part = Bounce(part);
        float distance = part * Length();
        for (int i = 1; i < points.Length; i++)
        {
            float segment = Vector3.Distance(points[i - 1], points[i]);
            if (distance <= segment || i == points.Length - 1)
                return points[i - 1] + (points[i] - points[i - 1]) * (segment == 0 ? 1 : distance / segment);
            distance -= segment;
        }
        return points.Last();
    }

    static float Bounce(float part)
    {
        if (part < 1 / 2.75f) return 7.5625f * part * part;
        if (part < 2 / 2.75f) return 7.5625f * (part -= 1.5f / 2.75f) * part + 0.75f;
        if (part < 2.5f / 2.75f) return 7.5625f * (part -= 2.25f / 2.75f) * part + 0.9375f;
        return 7.5625f * (part -= 2.625f / 2.75f) * part + 0.984375f;
    }
}

/// <summary>A named path of nodes in the scene, for MoveTo's "path".</summary>
public class iTweenPath : Component
{
    public string pathName;
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName) =>
        Engine.objects.SelectMany(o => o.components).OfType<iTweenPath>()
            .FirstOrDefault(p => p.pathName == requestedName)?.nodes.ToArray();
}
