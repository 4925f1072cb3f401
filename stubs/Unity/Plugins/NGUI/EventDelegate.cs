// Stand-in for NGUI (EventDelegate): only the members the game's scripts call.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private MonoBehaviour mTarget;
    private string mMethodName;
    private Callback mCallback;

    public EventDelegate(Callback call) { mCallback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { mTarget = target; mMethodName = methodName; }

    public bool Execute()
    {
        if (mCallback != null) { mCallback(); return true; }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;
        MethodInfo method = mTarget.GetType().GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method == null) return false;
        method.Invoke(mTarget, new object[method.GetParameters().Length]);
        return true;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray()) if (del != null) del.Execute();
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        // Always appends a new delegate, even for a callback already in the list; NGUI's Add
        // returns the existing entry for such a callback instead.
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (list != null && ev != null && !list.Contains(ev)) list.Add(ev);
    }

    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        return Add(list, callback);
    }
}
