#if UNITY_STANDALONE || UNITY_ANDROID || UNITY_IPHONE
using UnityEngine;
using System;
using UnityEngine.Networking;
using UnityEngine.UI;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Collections.Generic;
using System.Threading;

public class ThreadSystem : Singleton<ThreadSystem>
{
    Dictionary<string, Thread> m_threadStateMap = new Dictionary<string, Thread>();

    public override void Init()
    {
        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
    }
    public override void UnInit()
    {
        base.UnInit();
        MonoSingleton<VersionUpdateSystem>.GetInstance().CloseDown();
        GameFramework.IsDown = true;
    }

    /// <summary>
    /// 开启线程
    /// </summary>
    /// <param name="versionUpdateInfo"></param>
    public void StartThread(VersionUpdateInfo versionUpdateInfo)
    {
        if (m_threadStateMap.ContainsKey(versionUpdateInfo.assetType.ToString()))
        {
            Debug.LogError(versionUpdateInfo.assetType.ToString() + "          " +  m_threadStateMap[versionUpdateInfo.assetType.ToString()].ThreadState);
            switch (m_threadStateMap[versionUpdateInfo.assetType.ToString()].ThreadState)
            {
               
                case System.Threading.ThreadState.AbortRequested:
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
                case System.Threading.ThreadState.Aborted:
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
                case System.Threading.ThreadState.Background:
                    break;
                case System.Threading.ThreadState.Running:
                    break;
                case System.Threading.ThreadState.Stopped:
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
                case System.Threading.ThreadState.StopRequested:
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
                case System.Threading.ThreadState.Suspended:
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
                case System.Threading.ThreadState.SuspendRequested:
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
                case System.Threading.ThreadState.Unstarted:
                    break;
                case System.Threading.ThreadState.WaitSleepJoin:
                    Debug.LogError("ThreadState.WaitSleepJoin");
                    m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
                    break;
            }
        }
        if (!m_threadStateMap.ContainsKey(versionUpdateInfo.assetType.ToString()) )
        {
            Debug.LogError("6666666666666666666666666666666");

            ParameterizedThreadStart threadStart = new ParameterizedThreadStart(DownResources);
            Thread thread = new Thread(threadStart);
            thread.IsBackground = false;
            thread.Start(versionUpdateInfo);
            m_threadStateMap[versionUpdateInfo.assetType.ToString()] = thread;
        }

    }
    private bool CheckValidationResult(object sender,X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }
    private static bool IsInsideFolder(string baseFolder, string path)
    {
        string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
        root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal);
    }
    public void DownResources(object ob)
    {
        VersionUpdateInfo versionUpdateInfo = (VersionUpdateInfo)ob;

        if (versionUpdateInfo.stream != null)
        {
            versionUpdateInfo.stream.Close();
            versionUpdateInfo.stream.Dispose();
        }
        if (versionUpdateInfo.httpWebResponse != null)
        {
            versionUpdateInfo.httpWebResponse.Close();
        }

        if (versionUpdateInfo.fileStream != null)
        {
            versionUpdateInfo.fileStream.Close();
            versionUpdateInfo.fileStream.Dispose();
        }

        if (versionUpdateInfo.httpWebRequest != null)
        {
            versionUpdateInfo.httpWebRequest.Abort();
        }
        Int64 long1 = 0;
        int num = 0;
        //表示当前已下载
        Int64 currentDownLoadSize = 0;

        versionUpdateInfo.downState = enDownState.Downing;
        for (int i = versionUpdateInfo.currentIndex; i < versionUpdateInfo.needDownNames.Count; i++)
        {
            if (GameFramework.IsDown)
            {
                return;
            }

            string fileName = versionUpdateInfo.needDownNames[i];
            string Url = versionUpdateInfo.URL.CombinePath(fileName);

            string cacheRoot = FileManager.GetCacheResourcePath();
            string lastUrl =  cacheRoot.CombinePath(fileName);
            if (!IsInsideFolder(cacheRoot, lastUrl))
            {
                Debug.LogError("跳过下载, 路径不在缓存目录内    " + fileName);
                continue;
            }
            string resFolderPath = lastUrl.Substring(0, lastUrl.LastIndexOf('/'));

            FileManager.CreateDirectory(resFolderPath);

            //继续完成下载
            if (File.Exists(lastUrl))
            {
                versionUpdateInfo.fileStream = File.OpenWrite(lastUrl);
                long1 = versionUpdateInfo.fileStream.Length;
                currentDownLoadSize = long1;
                versionUpdateInfo.fileStream.Seek(long1, SeekOrigin.Current);
                Debug.LogError("继续下载" + long1 + "    " + lastUrl +"    "+ versionUpdateInfo.needDownSizes[i]);
            }
            else
            {
                versionUpdateInfo.fileStream = new FileStream(lastUrl, FileMode.Create);
                currentDownLoadSize = 0;
                long1 = 0;
                Debug.LogError("下载" + lastUrl + "    " + versionUpdateInfo.needDownSizes[i]);
            }

            if (GameFramework.IsDown)
            {
                return;
            }

            try
            {
                versionUpdateInfo.httpWebRequest = (HttpWebRequest)HttpWebRequest.Create(Url);

                if (long1 > 0)
                {
                    versionUpdateInfo.httpWebRequest.AddRange((Int32)long1);
                }

                if (GameFramework.IsDown)
                {
                    return;
                }

                //开始下载
                versionUpdateInfo.stream = versionUpdateInfo.httpWebRequest.GetResponse().GetResponseStream();
                //缓存
                byte[] array = new byte[1024 * 1024];
                //上一次读取的值
                int length = 0;
            
                DateTime time1 = System.DateTime.Now;
                int tick = 0;

                while (true)
                {
                    if (GameFramework.IsDown)
                    {
                        return;
                    }

                    length = versionUpdateInfo.stream.Read(array, 0, 1024 * 1024);
                
                    currentDownLoadSize += length;

                    if (length <= 0)
                    {
                        break;
                    }
                    versionUpdateInfo.currentdownloadSize += length;

                    versionUpdateInfo.fileStream.Write(array, 0, length);
      
                    tick = (DateTime.Now - time1).Milliseconds;

                    num -= 1;
                    if(num <= 0)
                    {
                        num = 50;
                        versionUpdateInfo.downSpeed = (int)((float)length / tick * 1000);
                    }
                    time1 = System.DateTime.Now; 

                }
            }
            catch (Exception e)
            {
                Debug.LogError("下载失败    " + lastUrl + "    " + e.Message);
                if (versionUpdateInfo.stream != null)
                {
                    versionUpdateInfo.stream.Close();
                }
                versionUpdateInfo.fileStream.Close();
                if (versionUpdateInfo.httpWebRequest != null)
                {
                    versionUpdateInfo.httpWebRequest.Abort();
                }
                versionUpdateInfo.downState = enDownState.None;
                return;
            }
            if (versionUpdateInfo.stream != null)
            {
                versionUpdateInfo.stream.Close();
                versionUpdateInfo.stream.Dispose();
            }
            if (versionUpdateInfo.httpWebResponse != null)
            {
                versionUpdateInfo.httpWebResponse.Close();
            }

            if (versionUpdateInfo.fileStream != null)
            {
                versionUpdateInfo.fileStream.Close();
                versionUpdateInfo.fileStream.Dispose();
            }

            if (versionUpdateInfo.httpWebRequest != null)
            {
                versionUpdateInfo.httpWebRequest.Abort();
            }

            if (versionUpdateInfo.onDownOnceComplete!=null && currentDownLoadSize == versionUpdateInfo.needDownSizes[i])
            {
                versionUpdateInfo.onDownOnceComplete(fileName);
                versionUpdateInfo.currentIndex = i + 1;
                Debug.LogError("下载" + lastUrl + "完成");
            }
            if (i == versionUpdateInfo.needDownNames.Count - 1)
            {
                Debug.LogError("下载未完成" + versionUpdateInfo.currentdownloadSize + "    " + versionUpdateInfo.downloadTotalSize);

            }
            
        }
        if(versionUpdateInfo.currentdownloadSize >= versionUpdateInfo.downloadTotalSize)
        {
            m_threadStateMap.Remove(versionUpdateInfo.assetType.ToString());
            versionUpdateInfo.downState = enDownState.End;
            
            if (versionUpdateInfo.onDownComplete != null)
            {
                versionUpdateInfo.onDownComplete();
            }
            Debug.LogError("线程下载资源完成    " + versionUpdateInfo.currentdownloadSize + "    " + versionUpdateInfo.downloadTotalSize); 
 
        }
        else
        {
            //下载不全，下次点击接着下载
            versionUpdateInfo.downState = enDownState.None;
        }
    }
}
#endif
