/*
 * Static helpers that turn transforms, sprites and UI rects into axis-aligned Bounds or Rects.
 * GetRectByBounds projects the eight corners of a world-space box through the main camera and
 * keeps their screen-space extent, so a Bounds from GetBoundsByTransform or GetBoundsBySprite can
 * become an on-screen Rect. None of the methods keep state.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public static class CoordinateTransform
{
    public static Rect GetRectByRectTransform(RectTransform _recttransform)
    {
        Vector3[] v = new Vector3[4];
        _recttransform.GetWorldCorners(v);

        // v[0] and v[2] are opposite corners of the rect, so together they give its min and max in
        // world space.
        Rect rect = Rect.MinMaxRect(v[0].x,v[0].y, v[2].x, v[2].y);

        return rect;
    }

    public static Bounds GetBoundsByTransform(Transform _transform)
    {
        Bounds bounds = new Bounds(_transform.position,_transform.lossyScale);
        return bounds;
    }

    public static Bounds GetBoundsBySprite(SpriteRenderer _sprite)
    {
        // Size comes from the whole texture, not the sprite's own rect. It is divided by 100 and
        // then multiplied by the world scale, and the z size is 0, so the box is flat.
        Vector2 spriteSize = new Vector2(_sprite.sprite.texture.width / 100f, _sprite.sprite.texture.height / 100f);
        Vector3 scale = new Vector3(_sprite.transform.lossyScale.x* spriteSize.x, _sprite.transform.lossyScale.y * spriteSize.y,0);
        Bounds bounds = new Bounds(_sprite.transform.position, scale);
        return bounds;
    }

    public static Rect GetRectByBounds(Bounds _bounds)
    {
        List<Vector3> vList = new List<Vector3>();
        vList.Add(new Vector3(_bounds.min.x, _bounds.min.y,_bounds.min.z));
        vList.Add(new Vector3(_bounds.min.x, _bounds.min.y, _bounds.max.z));
        vList.Add(new Vector3(_bounds.max.x, _bounds.min.y, _bounds.max.z));
        vList.Add(new Vector3(_bounds.max.x, _bounds.min.y, _bounds.min.z));

        vList.Add(new Vector3(_bounds.min.x, _bounds.max.y, _bounds.min.z));
        vList.Add(new Vector3(_bounds.min.x, _bounds.max.y, _bounds.max.z));
        vList.Add(new Vector3(_bounds.max.x, _bounds.max.y, _bounds.max.z));
        vList.Add(new Vector3(_bounds.max.x, _bounds.max.y, _bounds.min.z));

        // Starting at the opposite extremes lets the first projected corner set all four values.
        // For example, corners landing at screen x 120 and 340 give a Rect 220 wide. Camera.main
        // must exist.
        float maxX = float.MinValue, maxY = float.MinValue, minX = float.MaxValue, minY = float.MaxValue;
        for (int i = 0; i < vList.Count; ++i)
        {
            vList[i] = Camera.main.WorldToScreenPoint(vList[i]);
            maxX = Mathf.Max(maxX, vList[i].x);
            maxY = Mathf.Max(maxY, vList[i].y);
            minX = Mathf.Min(minX, vList[i].x);
            minY = Mathf.Min(minY, vList[i].y);
        }

        Rect rect = Rect.MinMaxRect(minX, minY, maxX, maxY);
        return rect;
    }
}
