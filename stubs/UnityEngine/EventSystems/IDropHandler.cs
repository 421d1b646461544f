// Stand-in for Unity (UnityEngine.EventSystems.IDropHandler): receives OnDrop from the event system.
namespace UnityEngine.EventSystems
{
    public interface IDropHandler : IEventSystemHandler
    {
        void OnDrop(PointerEventData eventData);
    }
}
