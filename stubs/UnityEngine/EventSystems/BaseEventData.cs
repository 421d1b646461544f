// Stand-in for Unity (UnityEngine.EventSystems.BaseEventData): data of an event-system event.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { currentInputModule = eventSystem; }
        internal EventSystem currentInputModule;
    }
}
