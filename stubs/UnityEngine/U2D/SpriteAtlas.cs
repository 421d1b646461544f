// Stand-in for Unity (UnityEngine.U2D): SpriteAtlas; with no atlas data each name gives a placeholder sprite.
using System.Collections.Generic;

namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        public Sprite GetSprite(string name)
        {
            if (!sprites.TryGetValue(name, out Sprite sprite))
                sprites[name] = sprite = new Sprite { name = name };
            return sprite;
        }
    }
}
