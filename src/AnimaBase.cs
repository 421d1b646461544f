/// <summary>
/// What an actor's animation player does, whatever component plays it (BaseActor.mAnimaBase).
/// Lengths are in seconds.
/// </summary>
public abstract class AnimaBase
{
    public abstract float GetAnimationLength(string name);

    /// <summary>
    /// Plays one animation and returns its length.
    /// </summary>
    public abstract float PlayAnimation(string name, float fadeTime, bool loop = false, float speed = 1f);

    /// <summary>
    /// Plays the animations one after another; loop applies to the last one.
    /// </summary>
    public abstract void PlayAnimation(string[] names, float fadeTime, bool loop, float speed);

    public abstract bool IsPlaying();
}
