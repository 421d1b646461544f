// Stand-in for Unity (UnityEngine): Sprite, a picture; placeholders have a blank texture.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        public Texture2D texture { get; set; } = new Texture2D();
    }
}
