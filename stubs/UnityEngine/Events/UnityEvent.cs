// Stand-in for Unity (UnityEngine.Events.UnityEvent): a zero-argument event.
namespace UnityEngine.Events
{
    public class UnityEvent : UnityEventBase
    {
        public void Invoke()
        {
            InvokePersistent(new object[0]);
            foreach (UnityAction a in m_Listeners.ToArray()) a();
        }
    }
}
