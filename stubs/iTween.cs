// Stand-in for the iTween plug-in: MoveTo, ScaleFrom and Stop on the tweens of the DOTween stand-in.
// Defaults as iTween's: one second, easeOutExpo; "oncomplete" is sent to the moved object by name.
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class iTween
{
    public enum EaseType { easeOutExpo, easeInBounce }

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Tweener tween = Launch(new Tweener(target, 1, t.position, (Vector3)args["position"], v => t.position = v), args);
        if (args["oncomplete"] is string method) tween.onComplete = () => target.SendMessage(method);
    }

    // Jumps to "scale", then goes back to the scale it had at "speed" units a second.
    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 end = t.localScale, start = (Vector3)args["scale"];
        t.localScale = start;
        float time = Vector3.Distance(start, end) / Convert.ToSingle(args["speed"]);
        Launch(new Tweener(target, time, start, end, v => t.localScale = v), args);
    }

    public static void Stop(GameObject target)
    {
        Tweener.running.RemoveAll(t => t.target == target && t.byITween);
    }

    // Marks the tween as iTween's and gives it the ease that args name.
    static Tweener Launch(Tweener tween, Hashtable args)
    {
        tween.byITween = true;
        if (args["easetype"] is EaseType.easeInBounce) tween.ease = p => 1 - OutBounce(1 - p);
        else tween.ease = p => 1 - (float)Math.Pow(2, -10 * p);
        return tween;
    }

    static float OutBounce(float p)
    {
        const float k = 7.5625f, d = 2.75f;
        if (p < 1 / d) return k * p * p;
        if (p < 2 / d) return k * (p -= 1.5f / d) * p + 0.75f;
        if (p < 2.5f / d) return k * (p -= 2.25f / d) * p + 0.9375f;
        return k * (p -= 2.625f / d) * p + 0.984375f;
    }
}
