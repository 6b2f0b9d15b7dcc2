// Stand-in for the Unity engine's UnityEngine.dll: only what Easy Sweeper uses.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public static class Time
    {
        public static float time { get; set; }
    }
}
