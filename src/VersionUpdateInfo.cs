/*
 * Holds the shared state of one version-update download, with no logic of its own: the server root
 * address, the names and sizes of the files to fetch, progress counters, the download mode,
 * callback hooks, and the HTTP request, response and streams in use.
 */
using System.Collections.Generic;
using System.Net;
using System.IO;

/// <summary>
/// 版本更新数据
/// </summary>
public class VersionUpdateInfo
{
    public string URL = "http://update-files.example/UnityTest/Windows";   //资源服务器根地址
    public delegate void OnDownComplete(); //下载数据回调
    public delegate void OnDownOnceComplete(string fileName); //下载完成的文件
    public enDownState downState;    //当前的下载模式
    public int downSpeed;   //下载速度
    public int downloadTotalSize;   //下载量
    public long currentdownloadSize;  //当前的下载量
    public int currentIndex;    //当前所在的index

    public List<string> needDownNames = new List<string>();    //下载列表
    public List<int> needDownSizes = new List<int>();  //List对应的每一个需要下载的文件的大小
    public enAssetType assetType; //资源类型
    public OnDownComplete onDownComplete;//回调
    public VersionUpdateSystem.DownUpdate onUpdate;
    public OnDownOnceComplete onDownOnceComplete;//每个更新文件下载完成回调

    /// <summary>
    /// These four fields hold one resource at a time, as their own comments say, rather than one
    /// per listed file.
    /// </summary>
    public HttpWebRequest httpWebRequest;//下载一个资源的HttpWebRequest
    public HttpWebResponse httpWebResponse;//下载一个资源的HttpWebResponse
    public FileStream fileStream; //文件流
    public Stream stream; //流
    public bool threadStopFlg = false;
}
