// Stand-in for iTween: ValueTo counts a value from one number to another over time and sends it,
// each frame, by name to the target's scripts ("onupdate"), then sends "oncomplete".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float from, to, time, elapsed;
    string onUpdate, onComplete;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.from = System.Convert.ToSingle(args["from"]);
        tween.to = System.Convert.ToSingle(args["to"]);
        tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.onUpdate = args["onupdate"] as string;
        tween.onComplete = args["oncomplete"] as string;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float k = time > 0f ? System.Math.Min(1f, elapsed / time) : 1f;
        if (onUpdate != null) gameObject.SendMessage(onUpdate, from + (to - from) * k);
        if (k < 1f) return;
        Destroy(this);
        enabled = false;
        if (onComplete != null) gameObject.SendMessage(onComplete);
    }
}
