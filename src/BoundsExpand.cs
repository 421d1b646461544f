/*
 * Extension methods for Unity Bounds. One lists the eight corners of a box. The other reports
 * whether two boxes touch by checking those corners in both directions, stopping at the first hit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class BoundsExpand
{
    /// <summary>
    /// Corners come as the bottom face (min y) in one order around the box, then the top face (max
    /// y) in the same order, so index i and i+4 share x and z.
    /// </summary>
    public static Vector3[] GetAllPoint(this Bounds _bounds)
    {
        List<Vector3> allPoints = new List<Vector3>();

        allPoints.Add(new Vector3(_bounds.min.x, _bounds.min.y, _bounds.min.z));
        allPoints.Add(new Vector3(_bounds.min.x, _bounds.min.y, _bounds.max.z));
        allPoints.Add(new Vector3(_bounds.max.x, _bounds.min.y, _bounds.max.z));
        allPoints.Add(new Vector3(_bounds.max.x, _bounds.min.y, _bounds.min.z));

        allPoints.Add(new Vector3(_bounds.min.x, _bounds.max.y, _bounds.min.z));
        allPoints.Add(new Vector3(_bounds.min.x, _bounds.max.y, _bounds.max.z));
        allPoints.Add(new Vector3(_bounds.max.x, _bounds.max.y, _bounds.max.z));
        allPoints.Add(new Vector3(_bounds.max.x, _bounds.max.y, _bounds.min.z));

        return allPoints.ToArray();
    }

    /// <summary>
    /// Returns true when any corner of either box lies within the other. Boxes that cross like a
    /// plus sign, with no corner inside each other, give false.
    /// </summary>
    public static bool Contains(this Bounds _this, Bounds _bounds)
    {
        Vector3[] thisPoints = GetAllPoint(_this);
        for (int i = 0; i < thisPoints.Length; i++)
        {
            bool isContains = _bounds.Contains(thisPoints[i]);
            if (isContains)
            {
                return isContains;
            }
        }

        Vector3[] otherPoints = GetAllPoint(_bounds);
        for (int i = 0; i < otherPoints.Length; i++)
        {
            bool isContains = _this.Contains(otherPoints[i]);
            if (isContains)
            {
                return isContains;
            }
        }

        return false;
    }
}
