// A small working replacement for the iTween animation library, written from its callers in src/; not
// the library itself. Each call adds an iTween component to its target that moves, rotates or scales it
// from where it is to the target over the time (or the distance over the speed), after the delay, on the
// stand-in's clock. Easing is linear; "pingPong" goes back and forth until stopped. A new tween of the same
// kind on an object takes the place of the one running there.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    string kind, tweenName;
    float? toX, toY, toZ;
    float duration, speed, delay, elapsed;
    bool pingPong, begun;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) => Launch(target, "move", To(position, time));
    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void RotateTo(GameObject target, Vector3 rotation, float time) => Launch(target, "rotate", To(rotation, time));
    public static void ScaleTo(GameObject target, Vector3 scale, float time) => Launch(target, "scale", To(scale, time));
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

    /// <summary>Removes that object's tweens of that name.</summary>
    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween tween in target.components.OfType<iTween>().Where(t => t.tweenName == name).ToList())
            Destroy(tween);
    }

    static Hashtable To(Vector3 value, float time) => Hash("x", value.x, "y", value.y, "z", value.z, "time", time);

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList())
            Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.tweenName = args["name"] as string;
        tween.toX = Number(args, "x");
        tween.toY = Number(args, "y");
        tween.toZ = Number(args, "z");
        tween.duration = Number(args, "time") ?? 0;
        tween.speed = Number(args, "speed") ?? 0;
        tween.delay = Number(args, "delay") ?? 0;
        tween.pingPong = "pingPong".Equals(args["loopType"]);
    }

    static float? Number(Hashtable args, string key) =>
        args[key] == null ? (float?)null : Convert.ToSingle(args[key], System.Globalization.CultureInfo.InvariantCulture);

    void Update()
    {
        if (!begun)
        {
            delay -= Time.deltaTime;
            if (delay > 0)
                return;
            begun = true;
            from = Current();
            to = new Vector3(toX ?? from.x, toY ?? from.y, toZ ?? from.z);
            if (speed > 0)
                duration = Distance(from, to) / speed;
        }
        elapsed += Time.deltaTime;
        float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
        Apply(new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t));
        if (t < 1)
            return;
        if (!pingPong)
        {
            Destroy(this);
            return;
        }
        (from, to) = (to, from);
        elapsed = 0;
    }

    Vector3 Current() =>
        kind == "move" ? transform.position : kind == "rotate" ? transform.rotation.eulerAngles : transform.localScale;

    void Apply(Vector3 value)
    {
        if (kind == "move")
            transform.position = value;
        else if (kind == "rotate")
            transform.rotation = Quaternion.Euler(value);
        else
            transform.localScale = value;
    }

    static float Distance(Vector3 a, Vector3 b) =>
        (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
}
