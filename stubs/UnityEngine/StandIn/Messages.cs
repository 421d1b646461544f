// Stand-in for Unity's message dispatch: finds Awake/Update/... and SendMessage targets by reflection, any access level.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.StandIn
{
    internal static class Messages
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Cache = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>The most derived method of that name taking paramCount parameters (-1: zero or one).</summary>
        internal static MethodInfo Find(Type type, string name, int paramCount)
        {
            if (s_Cache.TryGetValue((type, name, paramCount), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    int n = m.GetParameters().Length;
                    if (m.Name == name && !m.IsGenericMethodDefinition && (n == paramCount || paramCount == -1 && n <= 1)) { found = m; break; }
                }
                if (found != null) break;
            }
            s_Cache[(type, name, paramCount)] = found;
            return found;
        }

        /// <summary>Sends a player-loop message; an exception is logged, as Unity does, and the loop goes on.</summary>
        internal static object Call(Object target, string name, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), name, args.Length);
            return m == null ? null : Invoke(target, m, args);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Engine.ReportException(e.InnerException ?? e);
                return null;
            }
        }

        /// <summary>SendMessage: calls name(value) or name(); true when the component has such a method.</summary>
        internal static bool Send(Object target, string name, object value)
        {
            MethodInfo m = Find(target.GetType(), name, -1);
            if (m == null) return false;
            Invoke(target, m, m.GetParameters().Length == 0 ? new object[0] : new[] { value });
            return true;
        }
    }
}
