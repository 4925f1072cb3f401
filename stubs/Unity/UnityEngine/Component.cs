// Stand-in for the Unity engine (UnityEngine.Component): only the members the game's scripts call.
namespace UnityEngine
{
    public class Component : Object
    {
        GameObject owner;

        internal void Attach(GameObject go)
        {
            owner = go;
        }

        internal override string GetName()
        {
            return ReferenceEquals(owner, null) ? "" : owner.name;
        }

        internal override void SetName(string value)
        {
            if (!ReferenceEquals(owner, null))
                owner.name = value;
        }

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return owner.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return owner.GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return owner.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return owner.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return owner.GetComponentsInChildren<T>(includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return owner.GetComponentInParent<T>();
        }

        public void SendMessage(string methodName)
        {
            owner.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            owner.SendMessage(methodName, value);
        }

    }
}
