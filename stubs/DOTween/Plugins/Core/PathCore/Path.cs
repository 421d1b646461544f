// Stand-in for DOTween (DG.Tweening.Plugins.Core.PathCore): Path, waypoints made into a polyline
// (a Catmull-Rom curve is sampled at the given resolution) walked at constant speed.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Plugins.Core.PathCore
{
    public class Path
    {
        readonly List<Vector3> points = new List<Vector3>();
        readonly List<float> lengths = new List<float>();   // distance from the start to each point

        internal Path(PathType type, Vector3[] waypoints, int resolution)
        {
            int n = waypoints.Length;
            points.Add(waypoints[0]);
            for (int i = 0; i < n - 1; i++)
            {
                if (type == PathType.Linear || resolution < 1)
                {
                    points.Add(waypoints[i + 1]);
                    continue;
                }
                Vector3 p0 = waypoints[i > 0 ? i - 1 : i], p1 = waypoints[i], p2 = waypoints[i + 1];
                Vector3 p3 = waypoints[i + 2 < n ? i + 2 : i + 1];
                for (int s = 1; s <= resolution; s++)
                {
                    float t = (float)s / resolution, t2 = t * t, t3 = t2 * t;
                    points.Add(0.5f * ((2f * p1) + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2
                        + (3f * p1 - p0 - 3f * p2 + p3) * t3));
                }
            }
            float total = 0f;
            lengths.Add(0f);
            for (int i = 1; i < points.Count; i++)
            {
                total += Vector3.Distance(points[i - 1], points[i]);
                lengths.Add(total);
            }
        }

        /// <summary>The point at a share (0..1) of the path's length.</summary>
        internal Vector3 GetPoint(float perc)
        {
            float total = lengths[lengths.Count - 1];
            float d = Mathf.Clamp01(perc) * total;
            for (int i = 1; i < points.Count; i++)
            {
                if (d > lengths[i] && i < points.Count - 1) continue;
                float seg = lengths[i] - lengths[i - 1];
                return seg > 0f ? Vector3.LerpUnclamped(points[i - 1], points[i], (d - lengths[i - 1]) / seg) : points[i];
            }
            return points[0];
        }
    }
}
