// Stand-in for Unity (UnityEngine): Renderer, SpriteRenderer and MeshRenderer; nothing is drawn,
// the host reads enabled/sprite/color.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material mat;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        /// <summary>Each renderer gets its own material on first use, as in Unity.</summary>
        public Material material
        {
            get { return mat ??= new Material { name = name + " (Instance)" }; }
            set { mat = value; }
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class MeshRenderer : Renderer { }
}
