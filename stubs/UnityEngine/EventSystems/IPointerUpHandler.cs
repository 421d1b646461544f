// Stand-in for Unity (UnityEngine.EventSystems.IPointerUpHandler): receives OnPointerUp from the event system.
namespace UnityEngine.EventSystems
{
    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
