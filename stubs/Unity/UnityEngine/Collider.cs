// Stand-in for the Unity engine (UnityEngine.Collider): only the members the game's scripts call.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }
}
