using System.Collections.Generic;

namespace C_Framework
{
    /// <summary>
    /// One subscription point. C_EventHandler.SendEvent calls the delegate that matches the arguments
    /// sent: none, one string, or a list of objects.
    /// </summary>
    public class C_Event
    {
        public C_VoidDelegate.WithVoid OnCallBackEventVoid;
        public C_VoidDelegate.WithString OnCallBackEventString;
        public C_VoidDelegate.WithParamList OnCallBackEventParamList;

        /// <summary>
        /// Several events may register under the same channel and name; one send reaches them all.
        /// </summary>
        public void RegisterEvent(C_EventChannel channel, string eventName)
        {
            Dictionary<string, List<C_Event>> channelDict;
            if (!C_EventHandler.m_EventHandlerDict.TryGetValue(channel, out channelDict))
            {
                channelDict = new Dictionary<string, List<C_Event>>();
                C_EventHandler.m_EventHandlerDict.Add(channel, channelDict);
            }
            List<C_Event> events;
            if (!channelDict.TryGetValue(eventName, out events))
            {
                events = new List<C_Event>();
                channelDict.Add(eventName, events);
            }
            if (!events.Contains(this))
            {
                events.Add(this);
            }
        }
    }
}
