// A small working replacement for iTween, written from its callers: tweens frame by frame over
// "time" seconds; a new tween of one kind restarts that kind.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable[] tweens = new Hashtable[2];
    Vector3[] to = new Vector3[2];
    float[] left = new float[2];

    public static Hashtable Hash(params object[] pairs)
    {
        var hash = new Hashtable();
        for (int i = 0; i < pairs.Length; i += 2)
            hash[pairs[i]] = pairs[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) =>
        Launch(target, 0, args, new Vector3((float)args["x"], (float)args["y"], target.transform.position.z));

    public static void RotateBy(GameObject target, Hashtable args)
    {
        var a = target.transform.eulerAngles;
        // This adds args["z"] as degrees, whereas iTween's RotateBy multiplies its amounts by 360.
        Launch(target, 1, args, new Vector3(a.x, a.y, a.z + (float)args["z"]));
    }

    static void Launch(GameObject target, int kind, Hashtable args, Vector3 to)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.tweens[kind] = args;
        tween.to[kind] = to;
        tween.left[kind] = (float)args["time"];
    }

    void Update()
    {
        for (int kind = 0; kind < 2; kind++)
        {
            if (left[kind] <= 0)
                continue;
            var args = tweens[kind];
            ref var value = ref kind == 0 ? ref gameObject.transform.position : ref gameObject.transform.eulerAngles;
            // The value moves linearly here, while iTween's default easing is an exponential
            // ease-out.
            value = Vector3.Lerp(value, to[kind], Math.Min(Time.deltaTime / left[kind], 1));
            if ((left[kind] -= Time.deltaTime) > 0)
                continue;
            if (args["oncomplete"] is string method)
                ((GameObject)args["oncompletetarget"]).SendMessage(method);
        }
    }
}
