/*
 * Rect counterpart of BoundsExpand: it lists the four corners and tests two rects for overlap by
 * their corners, checking the other rect's corners first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class RectExpand
{
    public static Vector2[] GetAllPoint(this Rect _rect)
    {
        List<Vector2> allPoints = new List<Vector2>();
        allPoints.Add(new Vector2(_rect.xMin, _rect.yMin));
        allPoints.Add(new Vector2(_rect.xMin, _rect.yMax));
        allPoints.Add(new Vector2(_rect.xMax, _rect.yMax));
        allPoints.Add(new Vector2(_rect.xMax, _rect.yMin));

        return allPoints.ToArray();
    }

    /// <summary>
    /// Rects (0,4,10,2) and (4,0,2,10) overlap in the middle, yet no corner of either lies within
    /// the other, so this returns false.
    /// </summary>
    public static bool Contains(this Rect _this, Rect _rect)
    {
        Vector2[] otherPoints = GetAllPoint(_rect);
        for (int i = 0; i < otherPoints.Length; i++)
        {
            bool isContains = _this.Contains(otherPoints[i]);
            if (isContains)
            {
                return isContains;
            }
        }

        Vector2[] thisPoints = GetAllPoint(_this);
        for (int i = 0; i < thisPoints.Length; i++)
        {
            bool isContains = _rect.Contains(thisPoints[i]);
            if (isContains)
            {
                return isContains;
            }
        }

        return false;
    }
}
