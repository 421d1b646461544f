// Stand-in for Unity (UnityEngine): GUI, immediate-mode widgets of OnGUI; nothing is drawn. The host's tap and type
// reach them through Use: a button by its label, a text field by its rect's position "x,y".
namespace UnityEngine
{
    public class GUI
    {
        static string s_label, s_field, s_text;

        public static bool Button(Rect position, string text)
        {
            if (text != s_label) return false;
            s_label = null;
            return true;
        }

        public static string TextField(Rect position, string text)
        {
            if (position.x + "," + position.y != s_field) return text;
            s_field = null;
            return s_text;
        }

        /// <summary>Runs one frame in which OnGUI presses the button labelled label, or gives the text field at field
        /// the text; false if no OnGUI drew it.</summary>
        public static bool Use(string label, string field = null, string text = null)
        {
            s_label = label; s_field = field; s_text = text;
            StandIn.Engine.Tick();
            bool used = s_label == null && s_field == null;
            s_label = s_field = null;
            return used;
        }
    }
}
