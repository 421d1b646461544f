// Stand-in for Unity (UnityEngine.EventSystems.IDragHandler): receives OnDrag from the event system.
namespace UnityEngine.EventSystems
{
    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
