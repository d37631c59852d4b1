// Stand-in for UnityEngine.Time, advanced by the frame loop, never by the wall clock.
namespace UnityEngine {
    public static class Time {
        public static float timeScale = 1;
        public static float time, deltaTime, unscaledDeltaTime, realtimeSinceStartup;
    }
}
