// Stand-in for the Unity engine (UnityEngine.Object): only the members the game's scripts call.
using System;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        int instanceId = Interlocked.Increment(ref lastId);
        string objectName = "";
        internal bool destroyed;

        public string name
        {
            // Reading the name of a destroyed object returns its last name here, while Unity
            // throws MissingReferenceException.
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName()
        {
            return objectName;
        }

        internal virtual void SetName(string value)
        {
            objectName = value ?? "";
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            if (other == null)
                return IsNull(this);
            Object o = other as Object;
            return !ReferenceEquals(o, null) && this == o;
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
                EngineHost.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
                EngineHost.DestroyNow(obj);
        }

        /// <summary>
        /// Here the root of any object is kept, while Unity applies this only to root objects and
        /// components on them, and warns for others.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (ReferenceEquals(go, null) && target is Component)
                go = ((Component)target).gameObject;
            if (!IsNull(go))
            {
                GameObject root = go.transform.root.gameObject;
                root.keepOnLoad = true;
                root.sceneName = "DontDestroyOnLoad";
            }
        }

        // The live components of type T on active objects of the scene.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            foreach (GameObject root in EngineHost.Roots)
                root.CollectInChildren(list, false);
            return list.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Cloner.Clone(original, null);
            Cloner.Place(clone, position, rotation);
            return clone;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent);
        }

        // Used by the stand-in itself: a clone of a plain (non scene) object keeps its fields.
        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = Interlocked.Increment(ref lastId);
            return copy;
        }
    }
}
