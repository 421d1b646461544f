// Stand-in for Unity (UnityEngine.AssetBundleCreateRequest): an asset bundle being opened.
namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;
        public AssetBundle assetBundle => m_Bundle;
    }
}
