// Stand-in for Unity (UnityEngine.Events.UnityAction<T0, T1>): a two-argument callback.
namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}
