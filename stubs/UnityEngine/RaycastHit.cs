// Stand-in for Unity (UnityEngine.RaycastHit): what a physics ray hit.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
    }
}
