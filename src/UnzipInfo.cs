using System.Collections.Generic;

/// <summary>
/// Unzip info 下载完成后解压的类
/// </summary>
public class UnzipInfo
{
    public int size;
    /// <summary>
    /// Unlike the download lists, this starts null and must be assigned before use.
    /// </summary>
    public List<string> fileNames;
}
