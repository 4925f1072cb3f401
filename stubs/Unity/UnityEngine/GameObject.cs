// Stand-in for the Unity engine (UnityEngine.GameObject): only the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        // The scene the object was made in (the active scene then).
        internal string sceneName = UnityEngine.SceneManagement.SceneManager.ActiveSceneName;
        // A prefab asset: not in the scene, its scripts do not run.
        internal bool isTemplate;
        // Made from a blank prefab: Find makes missing children, GetComponent adds missing components.
        internal bool isBlank;
        bool active = true;
        Transform trans;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool template)
        {
            this.name = name;
            isTemplate = template;
            trans = new Transform();
            trans.Attach(this);
            components.Add(trans);
            if (!template)
                EngineHost.AddRoot(this);
        }

        public Transform transform
        {
            get { return trans; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        /// <summary>
        /// Any string is stored as the tag here, unlike Unity, whose tag setter throws for a tag
        /// that is not defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any int is stored as the layer here, unlike Unity, which accepts only layers 0 to 31 and
        /// logs an error for any other value.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!active || destroyed || isTemplate)
                    return false;
                Transform p = trans.parent;
                return ReferenceEquals(p, null) || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool before = activeInHierarchy;
            active = value;
            bool after = activeInHierarchy;
            if (before != after)
                EngineHost.ActivationChanged(this, after);
        }

        // Used by the stand-in while building a clone: no lifecycle calls.
        internal void SetActiveRaw(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (r.required != null && GetExisting(r.required) == null && CanAdd(r.required))
                    AddComponent(r.required);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.Attach(this);
            components.Add(c);
            if (isBlank && wiredDepth < 2 && componentType.Assembly != typeof(GameObject).Assembly)
                Wire(c);
            EngineHost.ComponentAdded(c);
            return c;
        }

        // How many wired fields deep this blank object was made (a wired child's own fields are wired
        // too, but not without end).
        internal int wiredDepth;

        // A prefab carries the references of its components' inspector fields: on a blank prefab each
        // such field still null gets a child named like the field, carrying a component of its type,
        // unless the field's type is a game script that an object above carries: a prefab holds no
        // copy of it, the field links to that one.
        void Wire(Component c)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
            {
                foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                        || !ReferenceEquals(f.GetValue(c), null))
                        continue;
                    // Arrays and lists are serialized empty.
                    if (ft.IsArray || ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
                        f.SetValue(c, ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
                    if (!(ft == typeof(GameObject) || ft == typeof(Transform) || CanAdd(ft)))
                        continue;
                    Component above = ft.Assembly != typeof(GameObject).Assembly ? GetComponentInParent(ft, c) : null;
                    if (above != null)
                    {
                        f.SetValue(c, above);
                        continue;
                    }
                    Transform child = trans.Find(f.Name);
                    if (ReferenceEquals(child, null))
                        continue;
                    child.gameObject.wiredDepth = wiredDepth + 1;
                    object value = ft == typeof(GameObject) ? (object)child.gameObject : ft == typeof(Transform) ? child : child.gameObject.GetComponent(ft);
                    f.SetValue(c, value);
                    // A wired button (m_BtnX) calls its owner's OnBtnX, as the prefab's button event does.
                    string method = "On" + f.Name.TrimStart('m', '_');
                    if (value is UIButton && c is MonoBehaviour && method.StartsWith("OnBtn", StringComparison.Ordinal)
                        && c.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                        ((UIButton)value).onClick.Add(new EventDelegate((MonoBehaviour)c, method));
                }
            }
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            Component c = GetExisting(type);
            if (c == null && isBlank)
            {
                // A blank prefab's object named after a game class carries that class (e.g. a panel
                // asked for by its base class), or the class named after the object with the asked
                // class's prefix (DlgX_BasePanel asked on "CapturePanel" is DlgX_CapturePanel).
                Type named = type.IsSealed ? null : NamedComponentType(name);
                if (named == null && !type.IsSealed && type.Name.Contains("_"))
                    named = NamedComponentType(type.Name.Substring(0, type.Name.LastIndexOf('_') + 1) + name);
                if (named != null && named != type && type.IsAssignableFrom(named) && CanAdd(named))
                    return AddComponent(named);
                if (CanAdd(type))
                    return AddComponent(type);
            }
            return c;
        }

        static readonly Dictionary<string, Type> namedTypes = new Dictionary<string, Type>();

        static Type NamedComponentType(string className)
        {
            Type t;
            lock (namedTypes)
            {
                if (!namedTypes.TryGetValue(className, out t))
                {
                    t = SceneManagement.SceneManager.FindComponentType(className);
                    namedTypes[className] = t;
                }
            }
            return t;
        }

        Component GetExisting(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                    return c;
            }
            return null;
        }

        internal static bool CanAdd(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(Transform)
                && type.GetConstructor(Type.EmptyTypes) != null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T)
                    list.Add((T)(object)c);
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        internal Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component found = FindInChildren(type, includeInactive);
            // On a blank object a missing component is added and returned here, unlike Unity,
            // whose GetComponentInChildren only searches and gives null when nothing is found.
            if (found == null && isBlank && CanAdd(type))
                return AddComponent(type);
            return found;
        }

        Component FindInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && !isTemplate)
                return null;
            foreach (Component c in components)
            {
                if (!c.destroyed && type.IsInstanceOfType(c))
                    return c;
            }
            foreach (Transform child in trans.children)
            {
                if (child.destroyed)
                    continue;
                Component c = child.gameObject.FindInChildren(type, includeInactive);
                if (c != null)
                    return c;
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            CollectInChildren(list, includeInactive);
            // A blank prefab's part holds one of the asked game scripts (not engine or plug-in parts),
            // as GetComponentInChildren gives.
            if (list.Count == 0 && isBlank && CanAdd(typeof(T)) && typeof(T).Assembly != typeof(GameObject).Assembly)
                list.Add((T)(object)AddComponent(typeof(T)));
            return list.ToArray();
        }

        internal void CollectInChildren<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy && !isTemplate)
                return;
            foreach (Component c in components)
            {
                if (!c.destroyed && c is T)
                    list.Add((T)(object)c);
            }
            foreach (Transform child in trans.children)
            {
                if (!child.destroyed)
                    child.gameObject.CollectInChildren(list, includeInactive);
            }
        }

        public T GetComponentInParent<T>()
        {
            return (T)(object)GetComponentInParent(typeof(T));
        }

        internal Component GetComponentInParent(Type type, Component except = null)
        {
            // Inactive objects are searched as well, unlike Unity, whose GetComponentInParent
            // without includeInactive returns components only from active objects.
            for (Transform t = trans; !ReferenceEquals(t, null); t = t.parent)
            {
                foreach (Component c in t.gameObject.components)
                {
                    if (!c.destroyed && !ReferenceEquals(c, except) && type.IsInstanceOfType(c))
                        return c;
                }
            }
            return null;
        }

        public void SendMessage(string methodName)
        {
            Messages.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            Messages.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            Messages.Send(this, methodName, null, false, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            Messages.Send(this, methodName, value, true, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            Messages.Broadcast(this, methodName, parameter, true, options);
        }

        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            Messages.Upwards(this, methodName, value, true, options);
        }

        public static GameObject Find(string name)
        {
            return EngineHost.FindActive(name);
        }
    }
}
