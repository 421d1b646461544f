/*
 * Static wrappers over System.IO for the cache folder under Application.persistentDataPath.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// 文件工具：下载资源的缓存目录、建目录、判断文件是否存在。
/// </summary>
public static class FileManager
{
    public static string GetCacheResourcePath()
    {
        return Application.persistentDataPath + "/CacheResources";
    }

    public static void CreateDirectory(string path)
    {
        // Creates any missing parent folders, and does nothing if the folder already exists.
        Directory.CreateDirectory(path);
    }

    public static bool IsFileExist(string path)
    {
        return File.Exists(path);
    }
}
