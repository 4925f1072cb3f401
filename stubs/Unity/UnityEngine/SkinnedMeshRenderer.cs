// Stand-in for the Unity engine (UnityEngine.SkinnedMeshRenderer): only the members the game's scripts call.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public bool updateWhenOffscreen { get; set; }
    }
}
