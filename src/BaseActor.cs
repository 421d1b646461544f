/// <summary>
/// 角色基类：动画通过 mAnimaBase 播放
/// </summary>
public class BaseActor
{
    /// <summary>
    /// Must be set before either PlayAnima runs, because both call through it without a null check.
    /// </summary>
    public AnimaBase mAnimaBase;

    public BaseActor()
    {
    }

    public virtual void Init()
    {
    }

    public virtual void OnUpdate(float deltaTime)
    {
    }

    /// <summary>
    /// The sequence overload leaves looping to the adapter, which loops only the last name.
    /// </summary>
    public virtual void PlayAnima(string[] animaNames, float fadeTime = 0, bool loop = false, float speed = 1f)
    {
        mAnimaBase.PlayAnimation(animaNames, fadeTime, loop, speed);
    }

    public virtual void PlayAnima(string animaName, float fadeTime = 0, bool loop = false, float speed = 1f)
    {
        mAnimaBase.PlayAnimation(animaName, fadeTime, loop, speed);
    }
}
