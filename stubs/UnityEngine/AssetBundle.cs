// Stand-in for Unity (UnityEngine.AssetBundle): a bundle file; its assets are looked up by name as Resources paths.
using System;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        public static AssetBundle LoadFromFile(string path)
        {
            if (File.Exists(path)) return new AssetBundle { name = Path.GetFileName(path) };
            Debug.LogError("Unable to open archive file: " + path);
            return null;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest request = new AssetBundleCreateRequest { m_Bundle = LoadFromFile(path) };
            request.Finish();
            return request;
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public Object LoadAsset(string name, Type type) => ViewLoader.Load(name, type);
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        public void Unload(bool unloadAllLoadedObjects) => m_Destroyed = true;
    }
}
