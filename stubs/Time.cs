// Stand-in for Unity's Time: game time advanced by the Engine stand-in, frame by frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float time;
    }
}
