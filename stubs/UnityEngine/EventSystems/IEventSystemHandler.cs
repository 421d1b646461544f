// Stand-in for Unity (UnityEngine.EventSystems.IEventSystemHandler): base of the event handler interfaces.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }
}
