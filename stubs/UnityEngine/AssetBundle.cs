// Stand-in for Unity (UnityEngine.AssetBundle): a bundle file, opened and unloaded.
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        public static AssetBundle LoadFromFile(string path)
        {
            // Any existing file opens here; Unity also rejects files that aren't bundles.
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

        public void Unload(bool unloadAllLoadedObjects) => m_Destroyed = true;
    }
}
