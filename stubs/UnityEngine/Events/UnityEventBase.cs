// Stand-in for Unity (UnityEngine.Events.UnityEventBase): the calls bound in a view plus the listeners added at run time.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine.Events
{
    public abstract class UnityEventBase
    {
        readonly List<PersistentCall> m_Persistent = new List<PersistentCall>();
        internal readonly List<Delegate> m_Listeners = new List<Delegate>();


        internal void AddPersistent(Object target, System.Reflection.MethodInfo method, bool hasArg, object arg) =>
            m_Persistent.Add(new PersistentCall { Target = target, Method = method, HasArgument = hasArg, Argument = arg });

        /// <summary>Instantiate's copy: the bound calls with their targets re-pointed; run-time listeners are not copied.</summary>
        internal UnityEventBase CloneRemapped(Func<Object, Object> remap)
        {
            UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
            foreach (PersistentCall c in m_Persistent)
                copy.m_Persistent.Add(new PersistentCall { Target = remap(c.Target), Method = c.Method, HasArgument = c.HasArgument, Argument = c.Argument });
            return copy;
        }

        /// <summary>Calls the bound calls (with their fixed argument, or the event's value); the listeners come after.</summary>
        internal void InvokePersistent(object[] args)
        {
            foreach (PersistentCall c in m_Persistent.ToArray())
            {
                if (c.Target == null) continue;
                int n = c.Method.GetParameters().Length;
                Messages.Invoke(c.Target, c.Method, n == 0 ? new object[0] : new[] { c.HasArgument ? c.Argument : args.Length > 0 ? args[0] : null });
            }
        }
    }
}
