// Stand-in for Unity (UnityEngine.UI.Text): a label; its text shows in the host's screen dump.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";

        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; } = 14;

        /// <summary>Rough layout size: half an em per character, one line height per line.</summary>
        public virtual float preferredWidth
        {
            get
            {
                int longest = 0;
                foreach (string line in m_Text.Split('\n')) longest = System.Math.Max(longest, line.Length);
                return longest * fontSize * 0.5f;
            }
        }

        public virtual float preferredHeight => m_Text.Split('\n').Length * fontSize * 1.2f;
    }
}
