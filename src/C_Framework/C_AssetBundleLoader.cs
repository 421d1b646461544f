using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// Loads one AssetBundle from StreamingAssets in the background. C_ResMgr does not poll bundle
    /// loaders, so this one watches its own request on C_App.onUpdate and calls its callbacks when done.
    /// </summary>
    public class C_AssetBundleLoader : C_BaseResLoader
    {
        private AssetBundleCreateRequest m_Request;

        public override object Current
        {
            get { return null; }
        }

        public C_AssetBundleLoader(string bundleName, C_VoidDelegate.WithObjectParamList loadResDone, object[] paramList)
        {
            Name = bundleName;
            m_Request = AssetBundle.LoadFromFileAsync(Application.streamingAssetsPath + "/" + LocalPath.ServerAssetBundlePath + bundleName);
            AddLoadDoneCallback(loadResDone, paramList);
            C_MonoSingleton<C_App>.Instance().onUpdate += OnCheckLoadDone;
        }

        private void OnCheckLoadDone()
        {
            if (IsDone())
            {
                C_MonoSingleton<C_App>.Instance().onUpdate -= OnCheckLoadDone;
                LoadDoneCallback();
            }
        }

        public override bool IsDone()
        {
            return m_Request.isDone;
        }

        public override Object GetResObj()
        {
            return m_Request.assetBundle;
        }

        public override void Unload()
        {
            if (m_Request.assetBundle != null)
            {
                m_Request.assetBundle.Unload(false);
            }
        }
    }
}
