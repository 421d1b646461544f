/// <summary>
/// 可下载的资源包。
/// </summary>
public enum enAssetType
{
    XML,
    HOMESAFE,
    REDHAT,
    HARETORTOISE,
}
