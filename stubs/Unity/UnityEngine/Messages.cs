// Stand-in only: finds and calls a script's methods by name (lifecycle methods, SendMessage, Invoke),
// private or public, in the class and its bases, as the Unity engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        static MethodInfo Find(Type type, string name, int parameters)
        {
            (Type, string, int) key = (type, name, parameters);
            MethodInfo found;
            lock (cache)
            {
                if (cache.TryGetValue(key, out found))
                    return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == parameters)
                    {
                        found = m;
                        break;
                    }
                }
            }
            lock (cache)
                cache[key] = found;
            return found;
        }

        static bool TryCall(object target, string name, object value, bool hasValue, out object result)
        {
            result = null;
            MethodInfo m = hasValue ? Find(target.GetType(), name, 1) : null;
            object[] args = null;
            if (m != null)
            {
                Type p = m.GetParameters()[0].ParameterType;
                if (value == null ? !p.IsValueType : p.IsInstanceOfType(value))
                    args = new object[] { value };
                else
                    m = null;
            }
            if (m == null)
                m = Find(target.GetType(), name, 0);
            if (m == null)
                return false;
            try
            {
                result = m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return true;
        }

        internal static object CallIfPresent(MonoBehaviour target, string name)
        {
            object result;
            TryCall(target, name, null, false, out result);
            return result;
        }

        internal static object Call(MonoBehaviour target, string name, object value, bool hasValue)
        {
            object result;
            if (!TryCall(target, name, value, hasValue, out result))
                Debug.LogError("Trying to call method " + target.GetType().Name + "." + name + " that does not exist.");
            return result;
        }

        // Inactive objects get no messages, as in the engine.
        static bool SendTo(GameObject go, string name, object value, bool hasValue)
        {
            bool received = false;
            if (!go.activeInHierarchy)
                return false;
            foreach (Component c in go.components.ToArray())
            {
                object result;
                if (c is MonoBehaviour && !c.destroyed && TryCall(c, name, value, hasValue, out result))
                    received = true;
            }
            return received;
        }

        static void NoReceiver(GameObject go, string name, bool received, SendMessageOptions options)
        {
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
        }

        internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            NoReceiver(go, name, SendTo(go, name, value, hasValue), options);
        }

        internal static void Broadcast(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            NoReceiver(go, name, BroadcastTree(go, name, value, hasValue), options);
        }

        static bool BroadcastTree(GameObject go, string name, object value, bool hasValue)
        {
            if (!go.activeInHierarchy)
                return false;
            bool received = SendTo(go, name, value, hasValue);
            foreach (Transform child in go.transform.children.ToArray())
                received |= BroadcastTree(child.gameObject, name, value, hasValue);
            return received;
        }

        internal static void Upwards(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = go.transform; !ReferenceEquals(t, null); t = t.parent)
                received |= SendTo(t.gameObject, name, value, hasValue);
            NoReceiver(go, name, received, options);
        }
    }
}
