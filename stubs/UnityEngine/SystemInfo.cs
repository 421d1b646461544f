// Stand-in for Unity (UnityEngine.SystemInfo): the stand-in phone's identity (UNITY_STANDIN_DEVICE_ID overrides the id).
using System;

namespace UnityEngine
{
    public sealed class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.GetEnvironmentVariable("UNITY_STANDIN_DEVICE_ID") ?? "standin-device-0001";
        public static string deviceModel => "StandIn Phone";
    }
}
