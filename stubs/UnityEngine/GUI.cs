// Stand-in for Unity (UnityEngine): GUI, immediate-mode widgets of OnGUI; nothing is drawn or clicked here.
namespace UnityEngine
{
    public class GUI
    {
        public static bool Button(Rect position, string text) => false;

        public static string TextField(Rect position, string text) => text;
    }
}
