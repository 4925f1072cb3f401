// Stand-in for the Unity engine (UnityEngine.Texture): a blank placeholder, no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public TextureWrapMode wrapMode { get; set; }

        public FilterMode filterMode { get; set; }

        public int anisoLevel { get; set; }
    }
}
