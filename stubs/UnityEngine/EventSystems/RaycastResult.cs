// Stand-in for Unity (UnityEngine.EventSystems.RaycastResult): an object under the pointer.
namespace UnityEngine.EventSystems
{
    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
        public UnityEngine.UI.GraphicRaycaster module;
    }
}
