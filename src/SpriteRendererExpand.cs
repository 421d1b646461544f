/*
 * Tests two sprites for overlap by turning each into bounds and then a Rect through
 * CoordinateTransform, and applying RectExpand's corner test.
 */
using System;
using UnityEngine;

public static class SpriteRendererExpand
{
    public static bool Contains(this SpriteRenderer _this, SpriteRenderer _sprite)
    {
        Bounds _thisBounds = CoordinateTransform.GetBoundsBySprite(_this.GetComponent<SpriteRenderer>());
        Bounds _spriteBounds = CoordinateTransform.GetBoundsBySprite(_sprite.GetComponent<SpriteRenderer>());

        Rect _thisRect = CoordinateTransform.GetRectByBounds(_thisBounds);
        Rect _spriteRect = CoordinateTransform.GetRectByBounds(_spriteBounds);

        // Rect has no Contains(Rect) of its own, so this calls the extension.
        bool isContains = _thisRect.Contains(_spriteRect);

        return isContains;
    }
}
