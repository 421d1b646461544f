// Stand-in for Unity (UnityEngine.Events.UnityAction<T0>): a one-argument callback.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}
