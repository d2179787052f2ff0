// Stand-in for iTween, the tweening library the scripts call: a small working replacement, not the library.
// Each tween is a component on its target that the engine updates each frame while the target is active:
// it waits out "delay", then moves, fades (the alpha of the GUITexture or GUIText) or scales the target in a
// straight line over "time" (1 s when not given) and ends exactly at the target value. Keys are read without
// regard to case; "x", "y" and "z" that are not given keep the current value. A tween that starts stops an
// older one of the same kind on the same object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutSine, easeOutQuint, easeInOutSine }

    string kind;
    bool from, running;
    Hashtable args;
    float time, delay, elapsed;
    Vector3 startValue, endValue;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", false, args); }
    public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, "move", true, args); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", false, args); }
    public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, "fade", true, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", false, args); }

    static void Launch(GameObject target, string kind, bool from, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = from;
        tween.args = args;
        tween.time = tween.Number("time", 1);
        tween.delay = tween.Number("delay", 0);
    }

    float Number(string key, float missing) { return args.Contains(key) ? Convert.ToSingle(args[key]) : missing; }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!running) Begin();
        float t = time > 0 ? (elapsed - delay) / time : 1;
        Apply(t >= 1 ? endValue : Vector3.Lerp(startValue, endValue, t));
        if (t >= 1) Destroy(this);
    }

    void Begin()
    {
        running = true;
        foreach (iTween other in gameObject.GetComponents<iTween>())
            if (other != this && other.running && other.kind == kind) Destroy(other);
        Vector3 current = Read();
        Vector3 given = kind == "fade"
            ? new Vector3(Number("alpha", Number("a", Number("amount", current.x))), 0, 0)
            : new Vector3(Number("x", current.x), Number("y", current.y), Number("z", current.z));
        startValue = from ? given : current;
        endValue = from ? current : given;
    }

    Vector3 Read()
    {
        if (kind == "move") return transform.position;
        if (kind == "scale") return transform.localScale;
        if (guiTexture) return new Vector3(guiTexture.color.a, 0, 0);
        return new Vector3(guiText ? guiText.color.a : 0, 0, 0);
    }

    void Apply(Vector3 value)
    {
        if (kind == "move") transform.position = value;
        else if (kind == "scale") transform.localScale = value;
        else if (guiTexture) guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, value.x);
        else if (guiText) guiText.color = new Color(guiText.color.r, guiText.color.g, guiText.color.b, value.x);
    }
}
