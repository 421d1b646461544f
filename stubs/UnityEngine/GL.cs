// Stand-in for Unity (UnityEngine): GL; there is no render thread or native plug-in to call.
using System;

namespace UnityEngine
{
    public sealed class GL
    {
        public static void IssuePluginEvent(IntPtr callback, int eventID) { }
    }
}
