using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// Loads one AssetBundle from StreamingAssets in the background. C_ResMgr does not poll bundle
    /// loaders, so this one watches its own request on C_App.onUpdate and calls its callbacks when done.
    /// </summary>
    public class C_AssetBundleLoader : C_IResLoader
    {
        private AssetBundleCreateRequest m_Request;
        private List<C_VoidDelegate.WithObjectParamList> m_LoadDoneList = new List<C_VoidDelegate.WithObjectParamList>();
        private List<object[]> m_ParamLists = new List<object[]>();

        public string Name { get; set; }

        public object Current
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

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        public bool IsDone()
        {
            return m_Request.isDone;
        }

        public void LoadDoneCallback()
        {
            for (int i = 0; i < m_LoadDoneList.Count; i++)
            {
                m_LoadDoneList[i](GetResObj(), m_ParamLists[i]);
            }
            m_LoadDoneList.Clear();
            m_ParamLists.Clear();
        }

        public void AddLoadDoneCallback(C_VoidDelegate.WithObjectParamList loadResDone, params object[] paramList)
        {
            if (loadResDone != null)
            {
                m_LoadDoneList.Add(loadResDone);
                m_ParamLists.Add(paramList);
            }
        }

        public Object GetResObj()
        {
            return m_Request.assetBundle;
        }

        public void Unload()
        {
            if (m_Request.assetBundle != null)
            {
                m_Request.assetBundle.Unload(false);
            }
        }
    }
}
