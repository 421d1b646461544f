/// <summary>
/// 加载出来的资源，content 为资源本身，加载失败时为 null。
/// </summary>
public class ResourceBase
{
    public UnityEngine.Object content;
}
