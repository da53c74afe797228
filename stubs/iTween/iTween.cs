// Stand-in for the iTween animation plug-in: moves an object's world position to a target over time on the frame loop.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 from;
    Vector3 to;
    float time;
    float delay;
    float elapsed;
    bool started;

    /// <summary>
    /// Builds the argument table from name and value pairs, e.g. Hash("position", v, "time", 0.5f).
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        MoveTo(target, Hash("position", position, "time", time));
    }

    /// <summary>
    /// Reads "position", "time" (seconds, default 1) and "delay" (seconds, default 0). A new move
    /// on the same object replaces the one running.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.GetComponent<iTween>();
        if (tween == null)
        {
            tween = target.AddComponent<iTween>();
        }
        tween.to = (Vector3)args["position"];
        tween.time = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.delay = args.ContainsKey("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
        tween.elapsed = 0f;
        tween.started = false;
        tween.enabled = true;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!started)
        {
            started = true;
            from = transform.position;
        }
        float t = time > 0f ? Mathf.Clamp01((elapsed - delay) / time) : 1f;
        transform.position = from + (to - from) * t;
        if (t >= 1f)
        {
            enabled = false;
        }
    }
}
