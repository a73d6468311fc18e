// Stand-in for the Unity engine (UnityEngine): Time, advanced only by EngineLoop.Step in fixed 1/60 s frames.
namespace UnityEngine
{
    public static class Time
    {
        private const double FramesPerSecond = 60.0;
        private static int s_FrameCount;

        public static float deltaTime => (float)(1.0 / FramesPerSecond);
        public static float time => (float)timeAsDouble;
        internal static double timeAsDouble => s_FrameCount / FramesPerSecond;
        // No real clock: the frames so far, as time.
        public static float realtimeSinceStartup => time;
        public static int frameCount => s_FrameCount;

        internal static void AdvanceFrame() => s_FrameCount++;
    }
}
