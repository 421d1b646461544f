// Stand-in for Unity (UnityEngine.Networking): the code imports the namespace but uses no type from it.
namespace UnityEngine.Networking
{
    internal static class NetworkingNamespace { }
}
