// Stand-in for the Unity engine (UnityEngine): Time, advanced only by EngineLoop.Step in fixed 1/60 s frames.
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal const double FramesPerSecond = 60.0;
        private static int s_FrameCount;
        // Sum of timeScale over the frames so far; with timeScale 1 it is a whole number, so time stays exact.
        private static double s_ScaledFrames;
        private static float s_TimeScale = 1f;

        public static float timeScale
        {
            get => s_TimeScale;
            set
            {
                if (value < 0f) throw new ArgumentException("Time.timeScale can't be negative");
                s_TimeScale = value;
            }
        }

        public static float deltaTime => (float)(s_TimeScale / FramesPerSecond);
        public static float unscaledDeltaTime => (float)(1.0 / FramesPerSecond);
        public static float time => (float)timeAsDouble;
        public static double timeAsDouble => s_ScaledFrames / FramesPerSecond;
        public static float unscaledTime => (float)unscaledTimeAsDouble;
        public static double unscaledTimeAsDouble => s_FrameCount / FramesPerSecond;
        public static float realtimeSinceStartup => (float)unscaledTimeAsDouble;
        public static int frameCount => s_FrameCount;

        internal static void AdvanceFrame()
        {
            s_FrameCount++;
            s_ScaledFrames += s_TimeScale;
        }
    }
}
