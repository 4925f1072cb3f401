// Stand-in only: Object.Instantiate's copy of a GameObject tree. Components are copied as Unity
// serializes them (public and [SerializeField] fields, serializable structs and classes field by field);
// references inside the tree point to the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly MethodInfo MemberwiseCloneMethod =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Clone(Object original, Transform parent)
        {
            if (ReferenceEquals(original, null) || original.destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component component = original as Component;
            if (component != null)
                go = component.gameObject;
            if (go == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = Build(go, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                // Only MonoBehaviour fields are copied. Every other component, a Camera for
                // instance, reaches the clone as a fresh instance with default property values,
                // apart from the enabled flag set in Build. Unity copies the serialized state of
                // built-in components as well.
                if (pair.Key is MonoBehaviour)
                    CopyFields(pair.Key, pair.Value, map);
            }
            clone.name = go.name + "(Clone)";
            if (!ReferenceEquals(parent, null))
                clone.transform.SetParent(parent, false);
            Release(clone);
            if (ReferenceEquals(parent, null))
                EngineHost.AddRoot(clone);
            EngineHost.TreeAdded(clone);
            if (clone.activeInHierarchy)
                EngineHost.ActivationChanged(clone, true);
            return component != null ? map[component] : clone;
        }

        internal static void Place(Object clone, Vector3 position, Quaternion rotation)
        {
            GameObject go = clone as GameObject;
            Transform t = go != null ? go.transform : clone is Component ? ((Component)clone).transform : null;
            if (t == null)
                return;
            t.position = position;
            t.rotation = rotation;
        }

        static GameObject Build(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, true);
            copy.isBlank = source.isBlank;
            copy.wiredDepth = source.wiredDepth;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActiveRaw(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                    continue;
                Component added = (Component)Activator.CreateInstance(c.GetType(), true);
                added.Attach(copy);
                copy.components.Add(added);
                if (c is Behaviour)
                    ((Behaviour)added).enabled = ((Behaviour)c).enabled;
                map[c] = added;
            }
            foreach (Transform child in source.transform.children)
            {
                if (!child.destroyed)
                    Build(child.gameObject, map).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static void Release(GameObject go)
        {
            go.isTemplate = false;
            foreach (Transform child in go.transform.children)
                Release(child.gameObject);
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            for (Type t = source.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        continue;
                    object value;
                    if (Copy(f.GetValue(source), map, 0, out value))
                        f.SetValue(target, value);
                }
            }
        }

        static bool Copy(object value, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            Type type = value?.GetType();
            // A custom struct without SerializableAttribute is copied whole here, because
            // assigning the field copies its value. Unity serializes no custom struct that lacks
            // the attribute, so in Unity that field comes back at its default.
            if (value == null || value is string || type.IsPrimitive || type.IsEnum
                || type.IsValueType && !type.IsDefined(typeof(SerializableAttribute), false))
                return true;
            Object o = value as Object;
            if (!ReferenceEquals(o, null))
            {
                Object mapped;
                if (map.TryGetValue(o, out mapped))
                    result = mapped;
                return true;
            }
            if (depth > 7 || value is Delegate || value is IDictionary)
                return false;
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    object item;
                    if (Copy(array.GetValue(i), map, depth + 1, out item))
                        copy.SetValue(item, i);
                }
                result = copy;
                return true;
            }
            if (value is IList && type.IsGenericType)
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object element in (IList)value)
                {
                    object item;
                    list.Add(Copy(element, map, depth + 1, out item) ? item : null);
                }
                result = list;
                return true;
            }
            if (!type.IsDefined(typeof(SerializableAttribute), false))
                return false;
            object clone = MemberwiseCloneMethod.Invoke(value, null);
            CopyFields(value, clone, map);
            result = clone;
            return true;
        }
    }
}
