// Stand-in for Unity (UnityEngine.Events.UnityEvent<T0>): a one-argument event.
namespace UnityEngine.Events
{
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => m_Listeners.Add(call);
        public void Invoke(T0 arg0)
        {
            InvokePersistent(new object[] { arg0 });
            foreach (UnityAction<T0> a in m_Listeners.ToArray()) a(arg0);
        }
    }
}
