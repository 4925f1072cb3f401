// Stand-in for the Unity engine (UnityEngine.Time): a fixed frame step of 1/30 s, advanced by EngineHost.
namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameStep = 1f / 30f;
        static float scale = 1f;

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        public static float deltaTime
        {
            get { return FrameStep * scale; }
        }

        public static float unscaledDeltaTime
        {
            get { return FrameStep; }
        }

        public static float time { get; internal set; }

        public static float unscaledTime { get; internal set; }

        /// <summary>
        /// This counts fixed frame steps, not the wall-clock time that Unity reports.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return unscaledTime; }
        }

        public static int frameCount { get; internal set; }

        internal static void Advance()
        {
            time += deltaTime;
            unscaledTime += FrameStep;
            frameCount++;
        }
    }
}
