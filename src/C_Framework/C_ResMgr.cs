/*
 * Loads and caches resources and AssetBundles by normalized name, reusing existing loaders so
 * repeated requests share one load. Synchronous loads go straight into the loaded list.
 * Asynchronous loads sit in a loading list, which Update polls until IsDone, then moves to the
 * loaded list and fires their callbacks. AssetBundle loaders are kept in a separate list, where
 * pending and finished entries are told apart by IsDone. Resource lookups strip the last
 * extension, while bundle lookups keep only the lowercased file name, and every public method
 * normalizes names the same way.
 */
using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// 资源管理类
    /// </summary>
    public class C_ResMgr : C_MonoSingleton<C_ResMgr>
    {
        /// <summary>
        /// 加载中资源列表
        /// </summary>
        private List<C_IResLoader> m_LoadingResLoaderList = new List<C_IResLoader>();
        /// <summary>
        /// 加载完成资源列表
        /// </summary>
        private List<C_IResLoader> m_LoadedResLoaderList = new List<C_IResLoader>();
        /// <summary>
        /// 加载AssetBundle
        /// </summary>
        private List<C_IResLoader> m_AssetBundleLoaderList = new List<C_IResLoader>();

        private void Update()
        {
            // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
            for (int i = m_LoadingResLoaderList.Count - 1; i >= 0; i--)
            {
                C_IResLoader resLoader = m_LoadingResLoaderList[i];
                if (resLoader.IsDone())
                {
                    // The loader goes into the loaded list before its callbacks run, so a callback
                    // that asks for the same name through AsynLoadRes gets the loaded object right
                    // away.
                    m_LoadedResLoaderList.Add(resLoader);
                    resLoader.LoadDoneCallback();
                    m_LoadingResLoaderList.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// 资源是否被加载完成
        /// </summary>
        /// <param name="resName"></param>
        /// <returns></returns>
        public bool IsLoadedRes(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return false;
            }
            resName = StandardResName(resName);
            // Checks only the loaded list; a name still loading asynchronously reports false.
            foreach (C_IResLoader resLoader in this.m_LoadedResLoaderList)
            {
                if (resLoader.Name == resName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 资源是否被加载完成
        /// </summary>
        /// <param name="resName"></param>
        /// <returns></returns>
        public bool IsLoadedAssetBundle(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return false;
            }
            resName = StandardAssetBundleName(resName);
            foreach (C_IResLoader resLoader in this.m_AssetBundleLoaderList)
            {
                // The bundle list also holds pending loaders, so IsDone is required as well as a
                // matching name.
                if (resLoader.Name == resName && resLoader.IsDone())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="resName"></param>
        /// <param name="loadResDone"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public T LoadRes<T>(string resName, C_VoidDelegate.WithObjectParamList loadResDone = null, params object[] paramList)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return default(T);
            }
            resName = StandardResName(resName);
            // Only the loaded list is searched; a loader pending in the async list is not reused
            // and a second loader is created.
            foreach (C_IResLoader resLoader in this.m_LoadedResLoaderList)
            {
                if (resLoader.Name == resName)
                {
                    // Requires the resource to be a GameObject carrying a component of type T.
                    return (resLoader.GetResObj() as GameObject).GetComponent<T>();
                }
            }
            C_IResLoader resLoader2 = new C_ResourceLoader(resName, loadResDone, paramList);
            // The new loader is placed straight into the loaded list and its object is read at
            // once, without going through Update.
            this.m_LoadedResLoaderList.Add(resLoader2);
            return (resLoader2.GetResObj() as GameObject).GetComponent<T>();
        }
        /// <summary>
        /// 加载资源
        /// </summary>
        /// <param name="resName"></param>
        /// <param name="loadResDone"></param>
        /// <param name="paramList"></param>
        /// <returns></returns>
        public Object LoadRes(string resName, C_VoidDelegate.WithObjectParamList loadResDone = null, params object[] paramList)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return null;
            }
            resName = StandardResName(resName);
            foreach (C_IResLoader resLoader in this.m_LoadedResLoaderList)
            {
                if (resLoader.Name == resName)
                {
                    return resLoader.GetResObj();
                }
            }
            C_IResLoader resLoader2 = new C_ResourceLoader(resName, loadResDone, paramList);
            this.m_LoadedResLoaderList.Add(resLoader2);
            return resLoader2.GetResObj();
        }

        /// <summary>
        /// 异步加载资源
        /// </summary>
        /// <param name="resName"></param>
        /// <param name="loadResDone"></param>
        /// <param name="paramList"></param>
        public void AsynLoadRes(string resName, C_VoidDelegate.WithObjectParamList loadResDone = null, params object[] paramList)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return;
            }
            resName = StandardResName(resName);
            // Three outcomes: if the resource is already loaded, the callback runs synchronously
            // before returning; if it is still loading, the callback is attached to that loader;
            // otherwise a new loader is queued for Update to poll.
            foreach (C_IResLoader resLoader in this.m_LoadedResLoaderList)
            {
                if (resLoader.Name == resName)
                {
                    if (loadResDone != null)
                    {
                        loadResDone(resLoader.GetResObj(), paramList);
                    }
                    return;
                }
            }
            foreach (C_IResLoader resLoader in this.m_LoadingResLoaderList)
            {
                if (resLoader.Name == resName)
                {
                    if (loadResDone != null)
                    {
                        resLoader.AddLoadDoneCallback(loadResDone, paramList);
                    }
                    return;
                }
            }
            C_IResLoader resLoader2 = new C_ResourceLoader(resName, loadResDone, paramList);
            this.m_LoadingResLoaderList.Add(resLoader2);
        }

        /// <summary>
        /// 加载AssetBundle
        /// </summary>
        /// <param name="resName"></param>
        /// <param name="loadResDone"></param>
        /// <param name="paramList"></param>
        public void LoadAssetBundle(string resName, C_VoidDelegate.WithObjectParamList loadResDone = null, params object[] paramList)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return;
            }
            resName = StandardAssetBundleName(resName);
            foreach (C_IResLoader resLoader in this.m_AssetBundleLoaderList)
            {
                // Duplicate requests share one bundle loader: the callback runs immediately when
                // the bundle is done, and otherwise it is queued on that loader.
                if (resLoader.Name == resName)
                {
                    if (loadResDone != null)
                    {
                        if (resLoader.IsDone())
                        {
                            loadResDone(resLoader.GetResObj(), paramList);
                        }
                        else
                        {
                            resLoader.AddLoadDoneCallback(loadResDone, paramList);
                        }
                    }
                    return;
                }
            }
            C_IResLoader resLoader2 = new C_AssetBundleLoader(resName, loadResDone, paramList);
            this.m_AssetBundleLoaderList.Add(resLoader2);
        }

        /// <summary>
        /// 卸载资源
        /// </summary>
        /// <param name="resName"></param>
        public void Unload(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return;
            }
            // The same raw name is normalized twice, once as a resource and once as a bundle, so a
            // single call releases both kinds.
            UnloadRes(resName);
            UnloadAssetBundle(resName);
        }
        /// <summary>
        ///  卸载资源
        /// </summary>
        /// <param name="resName"></param>
        public void UnloadRes(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return;
            }
            resName = StandardResName(resName);
            // Every matching entry is unloaded in both lists, walking backwards so removals do not
            // skip entries.
            for (int i = this.m_LoadingResLoaderList.Count - 1; i >= 0; i--)
            {
                C_IResLoader resLoader = this.m_LoadingResLoaderList[i];
                if (resLoader.Name == resName)
                {
                    resLoader.Unload();
                    this.m_LoadingResLoaderList.RemoveAt(i);
                }
            }
            for (int j = this.m_LoadedResLoaderList.Count - 1; j >= 0; j--)
            {
                C_IResLoader resLoader2 = this.m_LoadedResLoaderList[j];
                if (resLoader2.Name == resName)
                {
                    resLoader2.Unload();
                    this.m_LoadedResLoaderList.RemoveAt(j);
                }
            }
        }
        /// <summary>
        /// 卸载AssetBundle
        /// </summary>
        /// <param name="resName"></param>
        public void UnloadAssetBundle(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return;
            }
            resName = StandardAssetBundleName(resName);
            // Removes every bundle loader with the normalized name, pending or finished.
            for (int i = this.m_AssetBundleLoaderList.Count - 1; i >= 0; i--)
            {
                C_IResLoader resLoader = this.m_AssetBundleLoaderList[i];
                if (resLoader.Name == resName)
                {
                    resLoader.Unload();
                    this.m_AssetBundleLoaderList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 标准化资源名称
        /// </summary>
        /// <param name="resName"></param>
        /// <returns></returns>
        public string StandardResName(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return string.Empty;
            }
            // Cuts at the last dot anywhere in the path: "UI/Main.prefab" becomes "UI/Main", a
            // name with no dot is kept whole, and "a.b/c" becomes "a".
            int num = resName.LastIndexOf('.');
            return resName.Substring(0, (num == -1) ? resName.Length : num);
        }
        /// <summary>
        /// 标准化AssetBundle名称
        /// </summary>
        /// <param name="resName"></param>
        /// <returns></returns>
        public string StandardAssetBundleName(string resName)
        {
            if (string.IsNullOrEmpty(resName))
            {
                return string.Empty;
            }
            // Keeps only the part after the last slash, lowercased, with the extension kept:
            // "UI/Main.prefab" becomes "main.prefab", and a name with no slash gives a start index
            // of 0, so the whole name is lowercased.
            return resName.Substring(resName.LastIndexOf("/") + 1).ToLower();
        }
    }
}
