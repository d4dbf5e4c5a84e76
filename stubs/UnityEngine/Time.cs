// Stand-in for UnityEngine.Time: clocks advanced by EngineHost.Frame.
namespace UnityEngine
{
    public static class Time
    {
        static float s_deltaTime, s_unscaledDeltaTime, s_time, s_unscaledTime, s_realtime;
        static int s_frameCount;
        internal static bool s_inFixed;

        public static float time { get { return s_time; } }
        /// <summary>
        /// Same value as time here; Unity restarts it at each level load.
        /// </summary>
        public static float timeSinceLevelLoad { get { return s_time; } }
        public static float deltaTime { get { return s_inFixed ? fixedDeltaTime : s_deltaTime; } }
        public static float unscaledTime { get { return s_unscaledTime; } }
        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
        public static float smoothDeltaTime { get { return s_deltaTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get { return s_time; } }
        /// <summary>
        /// Moves only by each frame's dt here; Unity reads the real clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return s_realtime; } }
        public static float timeScale { get; set; } = 1f;
        public static float maximumDeltaTime { get; set; } = 1f / 3f;
        public static int frameCount { get { return s_frameCount; } }

        internal static void Advance(float dt)
        {
            s_frameCount++;
            s_unscaledDeltaTime = dt;
            s_unscaledTime += dt;
            s_realtime += dt;
            s_deltaTime = System.Math.Min(dt, maximumDeltaTime) * timeScale;
            s_time += s_deltaTime;
        }

        internal static void ResetAll()
        {
            s_deltaTime = s_unscaledDeltaTime = s_time = s_unscaledTime = s_realtime = 0f;
            s_frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
