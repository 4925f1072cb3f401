// Stand-in for the Unity engine (UnityEngine.Event): only the members the game's scripts call.
namespace UnityEngine
{
    public class Event
    {
        public Vector2 mousePosition { get; set; }

        public Vector2 delta { get; set; }

        public int clickCount { get; set; }
    }
}
