// Stand-in for the iTween plug-in (iTween): only the members the game's scripts call.
// A tween is a component on its object that moves its value to the end over "time" and then
// sends "oncomplete" to "oncompletetarget" (default: the tweened object). Facing a "looktarget"
// is not applied: nothing shows a camera's facing here.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeOutExpo }
    public enum LoopType { none, loop, pingPong }

    private enum Kind { Move, Rotate, Look, Shake, Value }

    private Kind mKind;
    private Hashtable mArgs;
    private float mTime;
    private float mElapsed;
    private bool mIsLocal;
    private Vector3 mFrom;
    private Vector3 mTo;
    private Quaternion mRotFrom;
    private Quaternion mRotTo;
    private float mValueFrom;
    private float mValueTo;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, Kind.Move, args);
        tween.mFrom = tween.mIsLocal ? target.transform.localPosition : target.transform.position;
        tween.mTo = ToVector(args["position"], tween.mFrom);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, Kind.Rotate, args);
        tween.mRotFrom = tween.mIsLocal ? target.transform.localRotation : target.transform.rotation;
        object rotation = args["rotation"];
        if (rotation is Quaternion) tween.mRotTo = (Quaternion)rotation;
        else if (rotation is Transform) tween.mRotTo = ((Transform)rotation).rotation;
        else tween.mRotTo = Quaternion.Euler(ToVector(rotation, tween.mRotFrom.eulerAngles));
    }

    public static void LookTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Look, args);
    }

    public static void ShakePosition(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, Kind.Shake, args);
        tween.mFrom = tween.mIsLocal ? target.transform.localPosition : target.transform.position;
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, Kind.Value, args);
        tween.mValueFrom = System.Convert.ToSingle(args["from"]);
        tween.mValueTo = System.Convert.ToSingle(args["to"]);
    }

    public static void Stop(GameObject target)
    {
        if (target == null) return;
        foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween);
    }

    public static void PutOnPath(GameObject target, Transform[] path, float percent)
    {
        target.transform.position = PointOnPath(path, percent);
    }

    public static Vector3 PointOnPath(Transform[] path, float percent)
    {
        if (path == null || path.Length == 0) return Vector3.zero;
        if (path.Length == 1) return path[0].position;
        // This stub joins the points with straight segments, unlike iTween, which follows a smooth
        // curve through them.
        float t = Mathf.Clamp01(percent) * (path.Length - 1);
        int i = Mathf.Min(Mathf.FloorToInt(t), path.Length - 2);
        return Vector3.Lerp(path[i].position, path[i + 1].position, t - i);
    }

    private static iTween Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.mKind = kind;
        tween.mArgs = args;
        // This stub ignores keys other than time, islocal, position, rotation, from, to and the
        // callbacks, such as easetype, delay and looptype. iTween honours them, and its default
        // ease is easeOutExpo rather than the linear motion used here.
        tween.mTime = args.ContainsKey("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.mIsLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
        return tween;
    }

    private static Vector3 ToVector(object value, Vector3 fallback)
    {
        if (value is Vector3) return (Vector3)value;
        if (value is Transform) return ((Transform)value).position;
        return fallback;
    }

    private void Update()
    {
        mElapsed += Time.deltaTime;
        float t = mTime > 0f ? Mathf.Clamp01(mElapsed / mTime) : 1f;
        Apply(t);
        if (t >= 1f)
        {
            Complete();
            Destroy(this);
        }
    }

    private void Apply(float t)
    {
        Transform tr = transform;
        switch (mKind)
        {
            case Kind.Move:
                if (mIsLocal) tr.localPosition = Vector3.Lerp(mFrom, mTo, t);
                else tr.position = Vector3.Lerp(mFrom, mTo, t);
                break;
            case Kind.Rotate:
                Quaternion rotation = Quaternion.Euler(Vector3.Lerp(mRotFrom.eulerAngles, mRotTo.eulerAngles, t));
                if (mIsLocal) tr.localRotation = rotation;
                else tr.rotation = rotation;
                break;
            // Shaking only holds the object at its start position in this stub; iTween moves it by
            // random offsets within the given amount.
            case Kind.Shake:
                if (mIsLocal) tr.localPosition = mFrom;
                else tr.position = mFrom;
                break;
            case Kind.Value:
                Send("onupdate", "onupdatetarget", Mathf.Lerp(mValueFrom, mValueTo, t));
                break;
        }
    }

    private void Complete()
    {
        Send("oncomplete", "oncompletetarget", mArgs["oncompleteparams"]);
    }

    private void Send(string methodKey, string targetKey, object value)
    {
        string method = mArgs[methodKey] as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject target = mArgs[targetKey] as GameObject;
        if (target == null) target = gameObject;
        if (value == null) target.SendMessage(method);
        else target.SendMessage(method, value);
    }
}
