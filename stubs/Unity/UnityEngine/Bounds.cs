// Stand-in for the Unity engine (UnityEngine.Bounds): only the members the game's scripts call.
namespace UnityEngine
{
    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 center { get; set; }

        public Vector3 size { get; set; }

        public void Encapsulate(Bounds bounds)
        {
            Vector3 a = center - size * 0.5f, b = bounds.center - bounds.size * 0.5f;
            Vector3 c = center + size * 0.5f, d = bounds.center + bounds.size * 0.5f;
            Vector3 min = new Vector3(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Min(a.z, b.z));
            Vector3 max = new Vector3(Mathf.Max(c.x, d.x), Mathf.Max(c.y, d.y), Mathf.Max(c.z, d.z));
            center = (min + max) * 0.5f;
            size = max - min;
        }
    }
}
