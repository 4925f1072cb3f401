// Stand-in for the Unity engine (UnityEngine.Ray): only the members the game's scripts call.
namespace UnityEngine
{
    public struct Ray
    {
        Vector3 rayDirection;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            rayDirection = direction.normalized;
        }

        public Vector3 origin { get; set; }

        public Vector3 direction
        {
            get { return rayDirection; }
            set { rayDirection = value.normalized; }
        }
    }
}
