// Stand-in for UnityEngine.Time, written for this project: the host's frames are 1/60 s of real
// time each, and scaled time advances by that times timeScale.
namespace UnityEngine
{
    public static class Time
    {
        const float frameLength = 1f / 60f;

        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        internal static float unscaledDeltaTime { get; set; }
        public static float time { get; internal set; }
        internal static float unscaledTime { get; set; }
        public static int frameCount { get; internal set; }

        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = frameLength;
            deltaTime = frameLength * timeScale;
            unscaledTime += unscaledDeltaTime;
            time += deltaTime;
        }

        internal static void Reset()
        {
            timeScale = 1f;
            deltaTime = unscaledDeltaTime = time = unscaledTime = 0f;
            frameCount = 0;
        }
    }
}
