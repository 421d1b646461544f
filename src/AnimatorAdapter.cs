using UnityEngine;

/// <summary>
/// Plays the hero's animations on its Animator (Mecanim), taken from where HeroCharactor takes the
/// legacy Animation: the parent of the model. Loops and follow-on states belong to the controller.
/// </summary>
public class AnimatorAdapter : AnimaBase
{
    public Animator animator;

    public AnimatorAdapter()
    {
        animator = Singleton<ActorManager>.GetInstance().mHeroCharactor.modelContainer.Fbx.transform.parent.GetComponent<Animator>();
    }

    public override float GetAnimationLength(string name)
    {
        foreach (AnimationClip clip in animator.runtimeAnimatorController.animationClips)
        {
            if (clip.name == name)
                return clip.length;
        }
        return 0f;
    }

    public override float PlayAnimation(string name, float fadeTime, bool loop = false, float speed = 1f)
    {
        animator.speed = speed;
        animator.CrossFadeInFixedTime(name, fadeTime);
        return GetAnimationLength(name);
    }

    //后续动画由控制器的过渡接上
    public override void PlayAnimation(string[] names, float fadeTime, bool loop, float speed)
    {
        PlayAnimation(names[0], fadeTime, loop, speed);
    }

    public override bool IsPlaying()
    {
        return animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f;
    }
}
