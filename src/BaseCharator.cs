using UnityEngine;

/// <summary>
/// 角色基类
/// </summary>
public class BaseCharator : BaseActor
{

    public BaseCharator():base ()
    {
    }

    /// <summary>
    /// Keeps the base actor initialisation.
    /// </summary>
    public override void Init()
    {
        base.Init();

    }

    /// <summary>
    /// 播放多个
    /// </summary>
    /// <param name="animaNames">Anima names.</param>
    /// <param name="speed">Speed.</param>
    /// <param name="loop">If set to <c>true</c> loop.</param>
    /// <param name="fadeTime">Fade time.</param>
    public virtual void PlayAnima(string[] animaNames, float speed, bool loop, float fadeTime)
    {
    }

    /// <summary>
    /// 播放单个
    /// </summary>
    /// <param name="animaName">Anima name.</param>
    /// <param name="speed">Speed.</param>
    /// <param name="loop">If set to <c>true</c> loop.</param>
    /// <param name="fadeTime">Fade time.</param>
    public virtual void PlayAnima(string animaName, float speed, bool loop, float fadeTime)
    {
    }
}
