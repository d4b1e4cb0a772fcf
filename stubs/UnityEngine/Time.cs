// Stand-in for UnityEngine.Time: the clock of the frame loop.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }
    }
}
