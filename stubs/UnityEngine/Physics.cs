// Stand-in for Unity (UnityEngine.Physics): there is no geometry; any ray hits what the host points at this frame
// (Engine.Tap/Drag target) when it or a parent has an enabled collider.
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);
        /// <summary>
        /// The default mask -1 includes the Ignore Raycast layer, which Unity's default mask leaves
        /// out.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, -1);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            // This takes the first hit in the list rather than Unity's nearest hit.
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity, -1);

        /// <summary>
        /// maxDistance is ignored here, unlike in Unity.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject target in Engine.PointerHits)
            {
                for (Transform t = target != null && target.activeInHierarchy ? target.transform : null; t != null; t = t.parent)
                {
                    Collider c = FirstCollider(t.gameObject);
                    if (c == null) continue;
                    if ((layerMask & (1 << t.gameObject.layer)) != 0)
                        hits.Add(new RaycastHit { collider = c, point = c.transform.position, distance = Vector3.Distance(ray.origin, c.transform.position) });
                    break;
                }
            }
            return hits.ToArray();
        }

        static Collider FirstCollider(GameObject go)
        {
            foreach (Collider c in go.GetComponents<Collider>())
                if (c.enabled) return c;
            return null;
        }
    }
}
