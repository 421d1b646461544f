/*
 * Stores spawn points in this object's local space and returns world-space copies, so moving,
 * turning or scaling the object carries every point with it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// 出生点: points set in the scene, local to this transform.
    /// </summary>
    public class C_Points : MonoBehaviour
    {
        [SerializeField]
        private List<C_Point> m_Points = new List<C_Point>();

        public int Count
        {
            get { return m_Points.Count; }
        }

        /// <summary>
        /// Valid indexes run from 0 to Count - 1; any other index makes the list indexer throw.
        /// </summary>
        public C_Point GetWorldSpacePoint(int index)
        {
            C_Point point = new C_Point();
            point.position = transform.TransformPoint(m_Points[index].position);
            point.rotation = transform.rotation * m_Points[index].rotation;
            return point;
        }
    }
}
