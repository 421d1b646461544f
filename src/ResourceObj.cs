/// <summary>
/// ResourceManager.GetResource 返回的资源对象。
/// </summary>
public class ResourceObj : ResourceBase
{
}
