// Stand-in for the Unity engine (UnityEngine.Transform): only the members the game's scripts call.
// Positions are plain values: a child's world position is its parent's plus its local one.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (!ReferenceEquals(t.parentTransform, null))
                    t = t.parentTransform;
                return t;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Vector3 position
        {
            // The parent's rotation and scale never move a child here, while Unity applies both.
            get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = ReferenceEquals(parentTransform, null) ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return ReferenceEquals(parentTransform, null) ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = ReferenceEquals(parentTransform, null) ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 forward
        {
            get { return rotation * new Vector3(0f, 0f, 1f); }
        }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 m = Matrix4x4.identity;
                m.SetTRS(position, rotation, localScale);
                return m;
            }
        }

        /// <summary>
        /// Only this transform's own scale counts here, while Unity uses the scale of the whole
        /// hierarchy.
        /// </summary>
        public Vector3 TransformVector(Vector3 vector)
        {
            Vector3 s = localScale;
            return rotation * new Vector3(vector.x * s.x, vector.y * s.y, vector.z * s.z);
        }

        public Vector3 TransformVector(float x, float y, float z)
        {
            return TransformVector(new Vector3(x, y, z));
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 direction = worldPosition - position;
            if (direction.magnitude > 1e-5f)
                rotation = Quaternion.LookRotation(direction, Vector3.up);
        }

        public int GetSiblingIndex()
        {
            // A root gives 0 here, while Unity gives its index among the scene's roots.
            return ReferenceEquals(parentTransform, null) ? 0 : parentTransform.children.IndexOf(this);
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentTransform))
                return;
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            bool before = gameObject.activeInHierarchy;
            if (ReferenceEquals(parentTransform, null))
                EngineHost.RemoveRoot(gameObject);
            else
                parentTransform.children.Remove(this);
            parentTransform = p;
            if (ReferenceEquals(p, null))
            {
                if (!gameObject.isTemplate)
                    EngineHost.AddRoot(gameObject);
            }
            else
            {
                p.children.Add(this);
            }
            // The local scale is left as it was, while Unity also adjusts it to keep the world
            // scale.
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRotation;
            }
            bool after = gameObject.activeInHierarchy;
            if (before != after)
                EngineHost.ActivationChanged(gameObject, after);
        }

        public Transform GetChild(int index)
        {
            // A blank prefab's object carries the children asked for by index, as by Find.
            while (gameObject.isBlank && index >= children.Count)
                EngineHost.MakeBlankChild(this, "Item_" + children.Count);
            return children[index];
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (!child.destroyed && child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (ReferenceEquals(next, null))
                {
                    if (!t.gameObject.isBlank)
                        return null;
                    next = EngineHost.MakeBlankChild(t, part);
                }
                t = next;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }
}
