// Stand-in for Unity (UnityEngine): GL; there is no render thread: a native plug-in's render event is called at once.
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public sealed class GL
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void RenderEvent(int eventID);

        public static void IssuePluginEvent(IntPtr callback, int eventID)
        {
            if (callback != IntPtr.Zero)
                Marshal.GetDelegateForFunctionPointer<RenderEvent>(callback)(eventID);
        }
    }
}
