/*
 * Dispatches events registered through C_Event. Each SendEvent overload looks up the channel and
 * name, then walks a snapshot of the registered events. It calls only the delegate matching its
 * own argument shape and skips events whose matching delegate is null.
 */
using System.Collections.Generic;

namespace C_Framework
{
    /// <summary>
    /// 事件分发: events are found by channel and name; a name nobody registered is ignored.
    /// </summary>
    public static class C_EventHandler
    {
        /// <summary>
        /// The dictionary is public and mutable, so any code can change registrations. Sends read
        /// it only through GetEvents.
        /// </summary>
        public static Dictionary<C_EventChannel, Dictionary<string, List<C_Event>>> m_EventHandlerDict = new Dictionary<C_EventChannel, Dictionary<string, List<C_Event>>>();

        public static void SendEvent(C_EventChannel channel, string eventName)
        {
            foreach (C_Event e in GetEvents(channel, eventName))
            {
                if (e.OnCallBackEventVoid != null)
                    e.OnCallBackEventVoid();
            }
        }

        public static void SendEvent(C_EventChannel channel, string eventName, string param)
        {
            foreach (C_Event e in GetEvents(channel, eventName))
            {
                if (e.OnCallBackEventString != null)
                    e.OnCallBackEventString(param);
            }
        }

        /// <summary>
        /// Because of params, a call with no extra arguments binds to the two-argument overload
        /// instead. A single string argument picks the string overload, so it reaches
        /// OnCallBackEventString rather than the list.
        /// </summary>
        public static void SendEvent(C_EventChannel channel, string eventName, params object[] paramList)
        {
            foreach (C_Event e in GetEvents(channel, eventName))
            {
                if (e.OnCallBackEventParamList != null)
                    e.OnCallBackEventParamList(paramList);
            }
        }

        /// <summary>
        /// A copy, so a handler may register or clear events while the send runs.
        /// </summary>
        private static C_Event[] GetEvents(C_EventChannel channel, string eventName)
        {
            Dictionary<string, List<C_Event>> channelDict;
            List<C_Event> events;
            if (m_EventHandlerDict.TryGetValue(channel, out channelDict) && channelDict.TryGetValue(eventName, out events))
            {
                return events.ToArray();
            }
            return new C_Event[0];
        }
    }
}
