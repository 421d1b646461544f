/// <summary>
/// 资源包的下载状态，None 为还没开始。
/// </summary>
public enum enDownState
{
    None,
    Downing,
    End,
}
