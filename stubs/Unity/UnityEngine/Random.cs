// Stand-in for the Unity engine (UnityEngine.Random): only the members the game's scripts call.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static float value
        {
            get { return (float)generator.NextDouble(); }
        }

        // min and max inclusive.
        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }

        // min inclusive, max exclusive.
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }
    }
}
