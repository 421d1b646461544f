// Stand-in for Unity (UnityEngine.Coroutine): a running coroutine (a stack of nested enumerators).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;        // what the innermost enumerator yielded last
        internal float m_WaitUntil;    // game time WaitForSeconds ends
        internal int m_LastFrame = -1; // the frame it last ran in (runs at most once a frame)
        internal bool m_Done;

        internal Coroutine() { }
    }
}
