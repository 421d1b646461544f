// Stand-in for Unity (UnityEngine.Resources): loads views, text assets and blank placeholders (see ViewLoader).
using System;

namespace UnityEngine
{
    public sealed class Resources
    {
        public static Object Load(string path) => ViewLoader.Load(path, typeof(Object));
        public static Object Load(string path, Type systemTypeInstance) => ViewLoader.Load(path, systemTypeInstance);
        public static T Load<T>(string path) where T : Object => (T)ViewLoader.Load(path, typeof(T));
    }
}
