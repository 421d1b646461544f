// Stand-in for Unity (UnityEngine.EventSystems.IPointerEnterHandler): receives OnPointerEnter from the event system.
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
