// Stand-in for Unity (UnityEngine.Events.UnityAction): a zero-argument callback.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
