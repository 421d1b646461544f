/*
 * A coroutine waits up to WaitUrlTime for the hot-update URL, then downloads the version file. For
 * each asset pack it works out which files are missing or incomplete in the local cache. The
 * resulting VersionUpdateInfo objects are stored by pack type and handed to ThreadSystem when a
 * download starts. A download thread then fills them in while the UI reads progress from the same
 * objects. onComplete is called whether or not the check succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using LitJson;
using UnityEngine;

/// <summary>
/// 版本更新。下载 HttpsConfig.HotUpdateUrl 指向的版本文件，和缓存目录里已有的文件比较，
/// 得出每个资源包还要下载的文件；资源包由 ThreadSystem 的线程下载到 FileManager.GetCacheResourcePath()。
/// 版本文件：{"version", "url": 文件的根地址, "assets": [{"type": enAssetType 的名字, "version", "files": [{"name", "size"}]}]}
/// </summary>
public class VersionUpdateSystem : MonoSingleton<VersionUpdateSystem>
{
    public delegate void DownUpdate(stUIEventParams par);

    //等原生层回复版本文件地址的最长时间（秒）
    private const float WaitUrlTime = 5f;

    private Dictionary<enAssetType, VersionUpdateInfo> m_assetInfos = new Dictionary<enAssetType, VersionUpdateInfo>();

    public void StartVersionUpdate(Action onComplete)
    {
        StartCoroutine(VersionUpdate(onComplete));
    }

    private IEnumerator VersionUpdate(Action onComplete)
    {
        // 地址随原生层的 ResponseGetParams 晚几帧才到
        float endTime = Time.realtimeSinceStartup + WaitUrlTime;
        // Time.realtimeSinceStartup ignores timeScale, so the wait still times out when the game
        // is paused.
        while (string.IsNullOrEmpty(Singleton<HttpsConfig>.GetInstance().HotUpdateUrl) && Time.realtimeSinceStartup < endTime)
        {
            yield return null;
        }

        string url = Singleton<HttpsConfig>.GetInstance().HotUpdateUrl;
        if (!string.IsNullOrEmpty(url))
        {
            WWW www = new WWW(url);
            yield return www;
            // Any exception while decoding or parsing the downloaded bytes is caught and only
            // logged.
            try
            {
                CompareVersion(Encoding.UTF8.GetString(www.bytes));
            }
            catch (Exception e)
            {
                Debug.LogError("版本文件读取失败 " + url + "    " + e.Message);
            }
        }
        // 版本检查失败也进入游戏，只是资源包不能下载
        onComplete();
    }

    private void CompareVersion(string text)
    {
        JsonData version = JsonMapper.ToObject(text);
        string cacheRoot = FileManager.GetCacheResourcePath();
        // A pack type that is not in the enum makes Enum.Parse throw and ends the whole
        // comparison; packs handled before it stay registered.
        foreach (JsonData asset in version["assets"])
        {
            VersionUpdateInfo info = new VersionUpdateInfo();
            info.URL = version["url"].ToString();
            info.assetType = (enAssetType)Enum.Parse(typeof(enAssetType), asset["type"].ToString());
            info.onDownOnceComplete = Unzip;

            // 缓存里是旧版本的包时整包重新下载
            string versionKey = "AssetVersion_" + info.assetType;
            // Versions are compared as strings, so "1.0" and "1.00" count as different.
            bool sameVersion = PlayerPrefs.GetString(versionKey) == asset["version"].ToString();
            foreach (JsonData file in asset["files"])
            {
                string name = file["name"].ToString();
                int size = int.Parse(file["size"].ToString());
                string path = cacheRoot.CombinePath(name);
                // On a version change, every listed file already in the cache is deleted first, so
                // it downloads again from zero.
                if (!sameVersion && File.Exists(path))
                {
                    File.Delete(path);
                }
                // 没下完的文件接着下
                long length = File.Exists(path) ? new FileInfo(path).Length : 0;
                // A file counts as done once its local length reaches the listed size. For a
                // partial file, the bytes already on disk count toward progress, e.g. size 1000
                // with 400 on disk adds 1000 to the total and 400 to the current amount.
                if (length < size)
                {
                    info.needDownNames.Add(name);
                    info.needDownSizes.Add(size);
                    info.downloadTotalSize += size;
                    info.currentdownloadSize += length;
                }
            }
            // The new version is stored right away, before any download, so a pack interrupted
            // later is resumed rather than deleted on the next run.
            PlayerPrefs.SetString(versionKey, asset["version"].ToString());
            // A pack with nothing left to fetch is marked End here, so IsAssetDown is true without
            // any download.
            info.downState = info.needDownNames.Count == 0 ? enDownState.End : enDownState.None;
            m_assetInfos[info.assetType] = info;
        }
    }

    //每个文件下完后解压到缓存目录（在下载线程里调用）
    private void Unzip(string fileName)
    {
        if (fileName.EndsWith(".zip"))
        {
            // The final true lets the extracted entries overwrite files already in the cache
            // directory.
            ZipFile.ExtractToDirectory(FileManager.GetCacheResourcePath().CombinePath(fileName), FileManager.GetCacheResourcePath(), true);
        }
    }

    public bool IsAssetDown(enAssetType assetType)
    {
        VersionUpdateInfo info;
        return m_assetInfos.TryGetValue(assetType, out info) && info.downState == enDownState.End;
    }

    public bool IsDowning(enAssetType assetType)
    {
        VersionUpdateInfo info;
        return m_assetInfos.TryGetValue(assetType, out info) && info.downState == enDownState.Downing;
    }

    /// <summary>
    /// 开始或接着下载资源包，onUpdate 随即收到这个包的 VersionUpdateInfo（下载线程一直更新它）。
    /// 调用方的第三个参数都是 false，没有用到。
    /// </summary>
    public void StartAssetDown(enAssetType assetType, DownUpdate onUpdate, bool reserved)
    {
        VersionUpdateInfo info;
        if (!m_assetInfos.TryGetValue(assetType, out info))
        {
            Debug.LogError("没有资源包的版本信息 " + assetType);
            return;
        }
        // The state is set before the thread starts, so IsDowning is already true when onUpdate
        // runs.
        info.downState = enDownState.Downing;
        info.onUpdate = onUpdate;
        Singleton<ThreadSystem>.GetInstance().StartThread(info);

        stUIEventParams par = new stUIEventParams();
        par.versionUpdateInfo = info;
        onUpdate(par);
    }

    //界面看到下载量已满后调用
    public void EndAssetDown(enAssetType assetType)
    {
        VersionUpdateInfo info;
        if (m_assetInfos.TryGetValue(assetType, out info))
        {
            info.downState = enDownState.End;
            info.onUpdate = null;
        }
    }

    //停止所有下载，下载线程看到 IsDown 就退出
    public void CloseDown()
    {
        foreach (VersionUpdateInfo info in m_assetInfos.Values)
        {
            info.threadStopFlg = true;
        }
        GameFramework.IsDown = true;
    }
}
