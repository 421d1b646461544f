/// <summary>
/// 资源类别（由 ResourceManager.GetResource 的调用方传入）。
/// </summary>
public enum enResourceType
{
    UISprite,
    ScenePrefab,
    Effect,
    Material,
}
