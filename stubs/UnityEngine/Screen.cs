// Stand-in for Unity (UnityEngine.Screen): a landscape phone screen (size settable by the host).
namespace UnityEngine
{
    public sealed class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }
}
