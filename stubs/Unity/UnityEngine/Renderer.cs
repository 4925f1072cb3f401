// Stand-in for the Unity engine (UnityEngine.Renderer): plain values, nothing is drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material ownMaterial;

        public Material material
        {
            get
            {
                if (ownMaterial == null)
                    ownMaterial = new Material();
                return ownMaterial;
            }
            set { ownMaterial = value; }
        }

        public Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }
}
