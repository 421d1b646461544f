// Stand-in for Unity (UnityEngine.TextAsset): a .txt/.json/.bytes file under Resources/.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public string text => Encoding.UTF8.GetString(m_Bytes).TrimStart('\uFEFF');
        public byte[] bytes => m_Bytes;
        public override string ToString() => text;
    }
}
