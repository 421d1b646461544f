/*
 * Drives a legacy Animation component for an actor. Each single play cross-fades to a clip, sets
 * its wrap mode and speed, and records the clip's name and speed. StopAnimaRecdTime and
 * PlayAnimaRecdTime use that record to freeze the clip and later resume it. A sequence plays its
 * first name and queues the rest behind it.
 */
using UnityEngine;

/// <summary>
/// Plays an actor's animations on a legacy Animation component.
/// </summary>
public class AnimationAdapter : AnimaBase
{
    public Animation animation;

    private string m_curName;
    private float m_curSpeed = 1f;
    private float m_recdTime;

    public AnimationAdapter(Animation animation)
    {
        this.animation = animation;
    }

    public override float GetAnimationLength(string name)
    {
        return animation[name].length;
    }

    public override float PlayAnimation(string name, float fadeTime, bool loop = false, float speed = 1f)
    {
        AnimationState state = animation[name];
        state.wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
        state.speed = speed;
        animation.CrossFade(name, fadeTime);
        m_curName = name;
        m_curSpeed = speed;
        return state.length;
    }

    public override void PlayAnimation(string[] names, float fadeTime, bool loop, float speed)
    {
        // The first clip loops only when it is the only one. For example, three names with loop
        // true play the first two once and loop the third.
        PlayAnimation(names[0], fadeTime, loop && names.Length == 1, speed);
        for (int i = 1; i < names.Length; i++)
        {
            AnimationState state = animation.CrossFadeQueued(names[i], fadeTime);
            state.wrapMode = loop && i == names.Length - 1 ? WrapMode.Loop : WrapMode.Once;
            state.speed = speed;
        }
    }

    public override bool IsPlaying()
    {
        return animation.isPlaying;
    }

    //暂停当前动画并记下播放到的时间
    public void StopAnimaRecdTime()
    {
        // m_curName is set only by the single-name PlayAnimation, so after a sequence this pauses
        // names[0]. Speed 0 holds the state at its current time.
        AnimationState state = animation[m_curName];
        m_recdTime = state.time;
        state.speed = 0f;
    }

    //从记下的时间继续播放
    public void PlayAnimaRecdTime()
    {
        AnimationState state = animation[m_curName];
        state.time = m_recdTime;
        // Restores the speed of the last play, not 1. A clip played at 2 resumes at 2.
        state.speed = m_curSpeed;
    }
}
