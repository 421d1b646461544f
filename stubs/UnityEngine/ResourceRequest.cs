// Stand-in for Unity (UnityEngine.ResourceRequest): an asynchronous Resources load.
namespace UnityEngine
{
    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;
        public Object asset => m_Asset;
    }
}
