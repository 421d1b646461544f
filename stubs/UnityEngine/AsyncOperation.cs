// Stand-in for Unity (UnityEngine.AsyncOperation): progress of a scene or resource load.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        bool m_IsDone;
        internal Action m_Activate;  // a scene load: what runs once allowSceneActivation lets it

        public bool isDone => m_IsDone;
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
        public event Action<AsyncOperation> completed;

        internal void Finish()
        {
            progress = 1f;
            m_IsDone = true;
            completed?.Invoke(this);
        }
    }
}
