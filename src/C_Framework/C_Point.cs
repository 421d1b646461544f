using System;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// 位置点: a position and a rotation.
    /// </summary>
    [Serializable]
    public class C_Point
    {
        public Vector3 position = Vector3.zero;
        public Quaternion rotation = Quaternion.identity;
    }
}
