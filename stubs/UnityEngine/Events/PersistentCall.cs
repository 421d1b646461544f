// Stand-in for Unity (UnityEngine.Events.PersistentCall): a call bound in a view ("inspector"): target, method, fixed argument.
using System.Reflection;

namespace UnityEngine.Events
{
    internal sealed class PersistentCall
    {
        internal Object Target;
        internal MethodInfo Method;
        internal bool HasArgument;
        internal object Argument;
    }
}
