// Stand-in for the Unity engine (UnityEngine.BoxCollider): only the members the game's scripts call.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;
    }
}
