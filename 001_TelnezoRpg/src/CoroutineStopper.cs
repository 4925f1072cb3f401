/*
 * Keeps one coroutine per function name for this component, so registering a new one under a name
 * stops the one it replaces, and Stop halts it by name.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoroutineStopper : MonoBehaviour
{
    //시작하는 mono : 스탑 코루틴명
    Dictionary<string, Coroutine> _coroutines = new Dictionary<string, Coroutine>();

    public void Stop(string function_name)
    {
        var c = getCoroutine(this, function_name);
        if (c != null)
        {
            StopCoroutine(c);
        }
    }

    public void Add(Coroutine c, string function_name)
    {
        // Keys join this object's hash code with the name; Stop leaves the entry in place, so a
        // later Add under that name stops it again.
        string key = this.GetHashCode() + function_name;

        Coroutine outValue;
        if (_coroutines.TryGetValue(key, out outValue))
        {
            if (outValue != null)
            {
                StopCoroutine(outValue);
            }
            _coroutines[key] = c;
        }
        else
        {
            _coroutines.Add(key, c);
        }
    }

    Coroutine getCoroutine(MonoBehaviour mono, string function_name)
    {
        string key = mono.GetHashCode() + function_name;
        Coroutine r;
        _coroutines.TryGetValue(key, out r);

        return r;
    }
}
