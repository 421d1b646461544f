// Stand-in for Unity (UnityEngine.AndroidJavaClass): a Java class on the phone (see AndroidJavaObject).
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
