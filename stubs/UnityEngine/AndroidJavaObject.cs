// Stand-in for Unity (UnityEngine.AndroidJavaObject): a Java object on the phone. Calls go to OnCall, which the phone
// stand-in sets; it answers later through GameObject.Find(receiver).SendMessage(method, text), like UnitySendMessage.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public static Action<string, object[]> OnCall;
        readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

        public void Call(string methodName, params object[] args)
        {
            if (OnCall == null) Debug.Log("AndroidJavaObject.Call " + m_ClassName + "." + methodName + " (no phone stand-in)");
            OnCall?.Invoke(methodName, args ?? new object[0]);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            if (typeof(FieldType) == typeof(AndroidJavaObject)) return (FieldType)(object)new AndroidJavaObject(m_ClassName + "." + fieldName);
            return default(FieldType);
        }

        public void Dispose() { }
    }
}
