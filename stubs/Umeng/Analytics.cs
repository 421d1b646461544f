// Stand-in for Umeng (Umeng analytics SDK): Analytics; each call is written to the log instead of being sent.
using UnityEngine;

namespace Umeng
{
    public class Analytics
    {
        protected static void Write(string call, string text) => Debug.Log("[Umeng] " + call + " " + text);

        public static void Start() => Write("Start", "");

        public static void SetLogEnabled(bool value) => Write("SetLogEnabled", value.ToString());

        public static void Event(string eventId) => Write("Event", eventId);

        public static void Event(string eventId, string label) => Write("Event", eventId + " " + label);

        public static void EventBegin(string eventId) => Write("EventBegin", eventId);

        public static void EventEnd(string eventId) => Write("EventEnd", eventId);
    }
}
