// Stand-in for Unity (UnityEngine.Events.UnityEvent): a zero-argument event.
namespace UnityEngine.Events
{
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => m_Listeners.Add(call);
        public void RemoveListener(UnityAction call) => m_Listeners.Remove(call);
        public void Invoke()
        {
            InvokePersistent(new object[0]);
            foreach (UnityAction a in m_Listeners.ToArray()) a();
        }
    }
}
