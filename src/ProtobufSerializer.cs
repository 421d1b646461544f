/*
 * Reads and writes protobuf-net messages of type T to files or byte arrays. Serialize replaces any
 * existing file and creates the folder first when needed. Deserialize reads either through Unity's
 * WWW loader or straight from disk, depending on GameFramework.UseStreamingAssets. Failures stay
 * quiet: Serialize just returns, and the readers return default(T).
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;

public class ProtobufSerializer<T>
{
    public ProtobufSerializer()
    {
    }

    //序列化
    //data:需要序列化的对象数据  absolutePath:序列化后路径配置
    public static void Serialize(T data, string absolutePath)
    {
        // A null object writes nothing and leaves any old file in place. The file is deleted first
        // because CreateNew throws if it already exists, and the folder is checked only when no
        // file was there. Any exception, including one mid-write, is swallowed.
        try
        {
            if (data == null)
            {
                return;
            }
            if (File.Exists(absolutePath))
            {
                File.Delete(absolutePath);
            }
            else
            {
                ExistPathDirectory(absolutePath);
            }
            FileStream file = new FileStream(absolutePath, FileMode.CreateNew, FileAccess.Write);
            Serializer.Serialize(file, data);
            file.Close();
        }
        catch (Exception e)
        {
            return;
        }
    }

    //检测路径目录是否存在，不存在则创建
    //path:需要检测的路径
    private static void ExistPathDirectory(string path)
    {
        string WriteDirectory = Path.GetDirectoryName(path);
        if (!Directory.Exists(WriteDirectory))
        {
            Directory.CreateDirectory(WriteDirectory);
        }
    }

    //反序列化
    //absolutePath:需要反序列化的路径
    //返回需要反序列化的对象数据
    public static T Deserialize(string absolutePath)
    {
        if (!FileManager.IsFileExist(absolutePath))
            return default(T);

        try
        {
            // The load is synchronous: on the WWW path the empty loop spins until the download is
            // done, blocking the calling thread.
            if (GameFramework.UseStreamingAssets)
            {
                WWW www = new WWW(absolutePath);
                T result;
                result = default(T);
                while (!www.isDone)
                {
                }
                Stream binary = new MemoryStream(www.bytes);
                if (binary == null)
                {
                    Debug.LogError("XXXXXXXXXXXXXXXXXXXXXX");
                }
                result = Serializer.Deserialize<T>(binary);
                binary.Close();
                return result;
            }
            else
            {
                FileStream file = File.OpenRead(absolutePath);
                var data = Serializer.Deserialize<T>(file);
                file.Close();

                return data;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return default(T);
        }
    }

    /// <summary>
    /// Null bytes and malformed data both yield default(T), and unlike Deserialize nothing is
    /// logged.
    /// </summary>
    public static T DeserializeBinary(byte[] bytes)
    {
        if (bytes == null)
            return default(T);

        try
        {
            Stream stream = new MemoryStream(bytes);
            var data = Serializer.Deserialize<T>(stream);
            stream.Close();

            return data;
        }
        catch (Exception e)
        {
            return default(T);
        }
    }
}
