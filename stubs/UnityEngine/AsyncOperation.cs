// Stand-in for Unity (UnityEngine.AsyncOperation): progress of a scene or resource load.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        bool m_IsDone;

        public bool isDone => m_IsDone;
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;

        internal void Finish()
        {
            progress = 1f;
            m_IsDone = true;
        }
    }
}
