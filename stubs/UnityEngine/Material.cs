// Stand-in for Unity (UnityEngine): Material, the texture settings a renderer draws with.
namespace UnityEngine
{
    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
    }
}
