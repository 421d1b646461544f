// Stand-in for Unity (UnityEngine.EventSystems.IPointerDownHandler): receives OnPointerDown from the event system.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
