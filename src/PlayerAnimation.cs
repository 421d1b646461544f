using System.Collections.Generic;

/// <summary>
/// Type defaults to -1 and the strings default to empty. AnimationList starts as an empty list, not
/// null.
/// </summary>
public class PlayerAnimation
{
    /// <summary>
    /// 模型点击触发
    /// </summary>
    public int TouchTrigger = 0;
    /// <summary>
    /// 动画类型
    /// </summary>
    public int Type = -1;
    /// <summary>
    /// 前置条件
    /// </summary>
    public string Precondition = string.Empty;
    /// <summary>
    /// 动画名称
    /// </summary>
    public string PropAnimationName = string.Empty;

    public string EffectName = string.Empty;

    public List<string> AnimationList = new List<string>();

    public string BGM = string.Empty;
}
