// Stand-in for Unity (UnityEngine.Resources): loads views, text assets and blank placeholders (see ViewLoader).
using System;

namespace UnityEngine
{
    public sealed class Resources
    {
        public static Object Load(string path) => ViewLoader.Load(path, typeof(Object));
        public static Object Load(string path, Type systemTypeInstance) => ViewLoader.Load(path, systemTypeInstance);
        public static T Load<T>(string path) where T : Object => (T)ViewLoader.Load(path, typeof(T));

        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => LoadAsync(path, typeof(T));

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest { m_Asset = ViewLoader.Load(path, type) };
            request.Finish();
            return request;
        }

        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Finish();
            return op;
        }
    }
}
