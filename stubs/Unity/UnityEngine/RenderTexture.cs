// Stand-in for the Unity engine (UnityEngine.RenderTexture): plain values, nothing is drawn.
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
        }

        public bool useMipMap { get; set; }

        public bool autoGenerateMips { get; set; }

        public int antiAliasing { get; set; }

        public void Release()
        {
        }
    }
}
