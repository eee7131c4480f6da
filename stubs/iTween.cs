// Stand-in for iTween, a small working replacement. MoveTo, ScaleTo and RotateTo add a tween to the
// object that brings its position (local where "islocal" is true), scale or rotation to the x, y
// and z given, over "time" seconds of the engine's clock, leaving the axes not given alone. A new
// tween of the same kind on an object replaces the one running. Every ease type runs linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInBounce,
        easeInOutBounce,
        easeOutExpo
    }

    enum Kind
    {
        Move,
        Scale,
        Rotate
    }

    Kind kind;
    bool local;
    Vector3 from, to;
    float duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate);

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        foreach (var running in target.components.OfType<iTween>().Where(t => t.kind == kind))
            Destroy(running);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = args["islocal"] is true;
        tween.duration = Number(args, "time", 1f);
        tween.from = tween.value;
        tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
    }

    static float Number(Hashtable args, string key, float otherwise) =>
        args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 value
    {
        get => kind == Kind.Scale ? transform.localScale
            : kind == Kind.Rotate ? transform.localEulerAngles
            : local ? transform.localPosition : transform.position;
        set
        {
            if (kind == Kind.Scale)
                transform.localScale = value;
            else if (kind == Kind.Rotate)
                transform.localEulerAngles = value;
            else if (local)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float done = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
        value = from + (to - from) * done;
        if (done >= 1)
            Destroy(this);
    }
}
