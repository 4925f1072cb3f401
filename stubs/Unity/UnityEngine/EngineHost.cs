// Stand-in only (no such class in the Unity engine): the frame loop that the player drives, and the
// scene's root objects, behaviours, coroutines, invokes and destroy queue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string methodName;
            public float at;
            public float repeat;
        }

        sealed class DestroyEntry
        {
            public Object target;
            public float at;
        }

        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<DestroyEntry> destroyQueue = new List<DestroyEntry>();
        static readonly FrameSynchronizationContext context = new FrameSynchronizationContext();

        // Set by Application.Quit: the player stops its loop.
        public static bool QuitRequested { get; internal set; }

        // The device key that the host pressed, down during the frame of that number (Input.GetKeyDown).
        internal static KeyCode pressedKey;
        internal static int pressedFrame = -1;

        // The host presses a device key (the phone's back key is Escape): it is down for the next frame.
        public static void PressKey(KeyCode key)
        {
            pressedKey = key;
            pressedFrame = Time.frameCount;
        }

        // The root objects of the scene, in creation order.
        public static GameObject[] Roots
        {
            get { return roots.FindAll(g => !g.destroyed).ToArray(); }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++)
                RunFrame();
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)Math.Ceiling(seconds / Time.FrameStep - 0.001f));
        }

        // One frame: posted work, scene loads, Start, FixedUpdate (one fixed step a frame), Update, invokes, coroutines, LateUpdate,
        // end-of-frame coroutines, destroy queue, then the clock moves on one step.
        public static void RunFrame()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            context.RunPosted();
            SceneManager.RunPendingLoads();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.started && b.awoken && b.isActiveAndEnabled)
                {
                    b.started = true;
                    IEnumerator routine = Messages.CallIfPresent(b, "Start") as IEnumerator;
                    if (routine != null)
                        StartCoroutine(b, routine, "Start");
                }
            }
            CallOnActive("FixedUpdate");
            CallOnActive("Update");
            RunInvokes();
            StepCoroutines(false);
            CallOnActive("LateUpdate");
            StepCoroutines(true);
            RunDestroyQueue();
            behaviours.RemoveAll(b => b.destroyed);
            coroutines.RemoveAll(c => c.done);
            Time.Advance();
        }

        static void CallOnActive(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && b.isActiveAndEnabled)
                    Messages.CallIfPresent(b, message);
            }
        }

        internal static void AddRoot(GameObject go)
        {
            if (!roots.Contains(go))
                roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            roots.Remove(go);
        }

        internal static GameObject FindActive(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int slash = path.IndexOf('/');
                string rootName = slash < 0 ? path : path.Substring(0, slash);
                foreach (GameObject root in Roots)
                {
                    if (root.name != rootName || !root.activeInHierarchy)
                        continue;
                    Transform t = slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
                    if (!ReferenceEquals(t, null) && t.gameObject.activeInHierarchy)
                        return t.gameObject;
                }
                return null;
            }
            foreach (GameObject root in Roots)
            {
                GameObject found = FindByName(root, name);
                if (!ReferenceEquals(found, null))
                    return found;
            }
            return null;
        }

        static GameObject FindByName(GameObject go, string name)
        {
            if (!go.activeInHierarchy)
                return null;
            if (go.name == name)
                return go;
            foreach (Transform child in go.transform.children.ToArray())
            {
                GameObject found = FindByName(child.gameObject, name);
                if (!ReferenceEquals(found, null))
                    return found;
            }
            return null;
        }

        internal static Transform MakeBlankChild(Transform parent, string name)
        {
            GameObject child = new GameObject(name, true);
            child.isBlank = true;
            child.wiredDepth = parent.gameObject.wiredDepth;
            child.transform.SetParent(parent, false);
            if (!parent.gameObject.isTemplate)
                child.isTemplate = false;
            return child.transform;
        }

        // Lifecycle ------------------------------------------------------------------------------

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || c.gameObject.isTemplate)
                return;
            behaviours.Add(b);
            if (c.gameObject.activeInHierarchy)
                Wake(b);
        }

        // Registers the behaviours of a tree that was built as a template (a clone) and wakes the active ones.
        internal static void TreeAdded(GameObject go)
        {
            foreach (Component c in go.components)
            {
                if (c is MonoBehaviour)
                    behaviours.Add((MonoBehaviour)c);
            }
            foreach (Transform child in go.transform.children)
                TreeAdded(child.gameObject);
        }

        static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Messages.CallIfPresent(b, "Awake");
            }
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
                Messages.CallIfPresent(b, "OnEnable");
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (go.isTemplate || go.destroyed)
                return;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b.destroyed || go.activeInHierarchy != active)
                    continue;
                if (active)
                {
                    Wake(b);
                }
                else
                {
                    if (b.awoken && b.enabled)
                        Messages.CallIfPresent(b, "OnDisable");
                    StopCoroutines(b, x => true);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                    ActivationChanged(child.gameObject, active);
            }
        }

        internal static void EnabledChanged(Behaviour behaviour, bool enabled)
        {
            MonoBehaviour b = behaviour as MonoBehaviour;
            if (b == null || b.destroyed || !b.gameObject.activeInHierarchy)
                return;
            if (enabled)
                Wake(b);
            else if (b.awoken)
                Messages.CallIfPresent(b, "OnDisable");
        }

        // Destroy ---------------------------------------------------------------------------------

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroyQueue.Add(new DestroyEntry { target = obj, at = Time.time + delay });
        }

        static void RunDestroyQueue()
        {
            foreach (DestroyEntry e in destroyQueue.ToArray())
            {
                if (e.at <= Time.time + 0.0001f)
                {
                    destroyQueue.Remove(e);
                    if (e.target)
                        DestroyNow(e.target);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DestroyTree(go, go.activeInHierarchy);
                Transform p = go.transform.parent;
                if (ReferenceEquals(p, null))
                    RemoveRoot(go);
                else
                    p.children.Remove(go.transform);
                return;
            }
            Component c = obj as Component;
            if (c is Transform)
            {
                DestroyNow(c.gameObject);
                return;
            }
            if (c != null)
            {
                DestroyComponent(c, c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
                return;
            }
            obj.destroyed = true;
        }

        static void DestroyTree(GameObject go, bool active)
        {
            foreach (Component c in go.components.ToArray())
                DestroyComponent(c, active);
            foreach (Transform child in go.transform.children.ToArray())
                DestroyTree(child.gameObject, active && child.gameObject.activeSelf);
            go.destroyed = true;
        }

        static void DestroyComponent(Component c, bool active)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && !b.destroyed)
            {
                if (active && b.awoken && b.enabled)
                    Messages.CallIfPresent(b, "OnDisable");
                if (b.awoken)
                    Messages.CallIfPresent(b, "OnDestroy");
                StopCoroutines(b, x => true);
                CancelInvoke(b, null);
            }
            c.destroyed = true;
        }

        // Invoke ----------------------------------------------------------------------------------

        internal static void AddInvoke(MonoBehaviour owner, string methodName, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, methodName = methodName, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string methodName)
        {
            invokes.RemoveAll(e => e.owner == owner && (methodName == null || e.methodName == methodName));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string methodName)
        {
            return invokes.Exists(e => e.owner == owner && (methodName == null || e.methodName == methodName));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e))
                    continue;
                if (!e.owner)
                {
                    invokes.Remove(e);
                    continue;
                }
                if (Time.time + 0.0001f < e.at)
                    continue;
                if (e.repeat < 0f)
                    invokes.Remove(e);
                else
                    e.at = Math.Max(e.at + e.repeat, Time.time + Time.FrameStep * 0.5f);
                Messages.Call(e.owner, e.methodName, null, false);
            }
        }

        // Coroutines ------------------------------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (!owner || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == (object)owner && match(c))
                    c.done = true;
            }
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done)
                    continue;
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                    continue;
                }
                if (Ready(c, endOfFrame))
                    Step(c);
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.waitFor;
            if (w is WaitForEndOfFrame)
                return endOfFrame;
            if (endOfFrame || c.lastStepFrame == Time.frameCount)
                return false;
            if (w is WaitForSeconds)
                return Time.time + 0.0001f >= c.resumeAt;
            if (w is Coroutine)
                return ((Coroutine)w).done;
            if (w is AsyncOperation)
                return ((AsyncOperation)w).isDone;
            // Any other yielded value, WaitForFixedUpdate among them, resumes on the next frame
            // after Update. Unity resumes WaitForFixedUpdate after the physics step instead.
            return true;
        }

        static void Step(Coroutine c)
        {
            c.lastStepFrame = Time.frameCount;
            c.waitFor = null;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.done = true;
                    return;
                }
                if (c.done)
                    return;
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0)
                        Finish(c);
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    c.stack.Push((IEnumerator)y);
                    continue;
                }
                if (y is WaitForSeconds)
                    c.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
                c.waitFor = y;
                return;
            }
        }

        // A coroutine that waits for this one goes on at once, as in the engine.
        static void Finish(Coroutine c)
        {
            c.done = true;
            foreach (Coroutine waiter in coroutines.ToArray())
            {
                if (waiter.waitFor == c && !waiter.done && waiter.owner && waiter.owner.gameObject.activeInHierarchy)
                    Step(waiter);
            }
        }

        // Work posted from other threads (await continuations, network callbacks) runs at the frame's start.
        sealed class FrameSynchronizationContext : SynchronizationContext
        {
            readonly System.Collections.Concurrent.ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> posted =
                new System.Collections.Concurrent.ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();

            /// <summary>
            /// Only Post is queued. Send keeps the base behaviour and runs the callback at once on
            /// the calling thread. When called off the main thread, Unity's context instead queues
            /// the callback and blocks until the main thread has run it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
            }

            public void RunPosted()
            {
                int count = posted.Count;
                KeyValuePair<SendOrPostCallback, object> item;
                while (count-- > 0 && posted.TryDequeue(out item))
                {
                    try
                    {
                        item.Key(item.Value);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
            }
        }
    }
}
