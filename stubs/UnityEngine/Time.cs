// Stand-in for UnityEngine.Time (Unity engine); the frame loop (Engine.Step) advances it.
namespace UnityEngine
{
    public static class Time
    {
        internal static double timeD, unscaledTimeD;

        public static float deltaTime { get; private set; }
        public static float time => (float)timeD;
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            // Unlike Unity, this stub never caps deltaTime at a maximumDeltaTime.
            deltaTime = dt * timeScale;
            unscaledTimeD += dt;
            timeD += deltaTime;
        }

        internal static void Reset()
        {
            deltaTime = 0;
            timeD = unscaledTimeD = 0;
            timeScale = 1f;
        }
    }
}
