// Stand-in for Unity (UnityEngine.EventSystems.IPointerClickHandler): receives OnPointerClick from the event system.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
