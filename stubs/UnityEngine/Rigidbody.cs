// Stand-in for Unity (UnityEngine.Rigidbody): physics body settings (no simulation).
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
    }
}
