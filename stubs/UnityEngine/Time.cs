// Part of the stand-in for the Unity engine: game time, advanced by the frame loop.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameTime = 1f / 30f;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static float scale = 1f;

        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }

        /// <summary>
        /// Each frame is a fixed 1/30 second times timeScale. Unity measures the real elapsed time.
        /// </summary>
        public static float deltaTime { get { return FrameTime * scale; } }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }

        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

        internal static void Reset()
        {
            time = 0f;
            frameCount = 0;
            scale = 1f;
        }
    }
}
