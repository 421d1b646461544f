/// <summary>
/// Joins two path parts, adding '/' only when the first part lacks it.
/// </summary>
public static class StringExtension
{
    //用 '/' 连接两段路径
    public static string CombinePath(this string path, string subPath)
    {
        return path.EndsWith("/") ? path + subPath : path + "/" + subPath;
    }
}
