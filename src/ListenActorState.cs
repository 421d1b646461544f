/*
 * Plays a three-part clip sequence while listening. The first animation plays on entry, the second
 * (looped per the action) plays when the first ends, and the third plays when "END_SPEARK_RECORD"
 * arrives. After the third clip, its timer calls GoIdelState(18). Leaving removes both timers and
 * the handler and clears m_isCheckShutUp.
 */
using System;
using UnityEngine;

/// <summary>
/// Listen actor state.
/// </summary>
public class ListenActorState : BehaviorBaseState
{
    public ListenActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();

        Singleton<EventRouter>.GetInstance().AddEventHandler("END_SPEARK_RECORD", ListenEnd);
        string ss = m_behaviorAction.m_Action.animationNames[0];

        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
        // The first clip's length times 1000 sets when OnPlayTwoAnimation runs; a length of 0.75
        // gives 750.
        float length = m_baseActor.mAnimaBase.GetAnimationLength(ss);
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = true;
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnPlayTwoAnimation);


    }

    private void ListenEnd()
    {
        Debug.LogError("666666666666666666666  ：ListenEnd()");
        //听到话音结束 去tink 
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlayTwoAnimation);

        // The pending switch to the second clip was removed just before this, so it cannot replace
        // the closing clip.
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[2], m_behaviorAction.m_Action.fadeTime, false);

        // The length is read through AnimationAdapter's animation, so mAnimaBase must be an
        // AnimationAdapter; otherwise the cast yields null and this line throws.
        float length = (m_baseActor.mAnimaBase as AnimationAdapter).animation[m_behaviorAction.m_Action.animationNames[2]].length;

        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, EnterThink);
    }

    public void EnterThink(Int32 sequence)
    {
        Singleton<GameDataCenter>.GetInstance().GoIdelState(18);

    }

    private void OnPlayTwoAnimation(int timerSequence)
    {
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[1], m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }



    public override void OnStateLeave()
    {
        base.OnStateLeave();
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = false;
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlayTwoAnimation);
        Singleton<TimerManager>.GetInstance().RemoveTimer(EnterThink);
        // Removing the handler and both timers here stops ListenEnd, EnterThink and
        // OnPlayTwoAnimation from acting on the actor after the state has ended.
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("END_SPEARK_RECORD", ListenEnd);
    }

}
