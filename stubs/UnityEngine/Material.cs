// Stand-in for Unity (UnityEngine): Material, the texture settings a renderer draws with.
namespace UnityEngine
{
    public class Material : Object
    {
        public Material() { }
        /// <summary>A copy of source's settings.</summary>
        public Material(Material source)
        {
            mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset;
        }

        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
    }
}
