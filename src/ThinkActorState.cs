/*
 * Runs the think behaviour. On entry it sets m_IsThink and m_isCheckShutUp, plays the first clip
 * once, and after 1000 a timer calls AnimationAdapter.StopAnimaRecdTime. Leaving clears
 * m_isCheckShutUp and removes that timer, but leaves m_IsThink set.
 */
using UnityEngine;
using System;

/// <summary>
/// Think actor state.
/// </summary>
public class ThinkActorState : BehaviorBaseState
{    
    float timeRecd;
    public ThinkActorState(BaseActor baseActor , BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Singleton<GameDataCenter>.GetInstance().m_IsThink = true;
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0] , m_behaviorAction.m_Action.fadeTime, false);     
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = true;
        // The 1000 delay is fixed and does not depend on the clip length.
        Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, OnStopCurAnimation);
        Debug.LogError("TTTTTTTTTTTTTTTTTTT  ：" + m_behaviorAction.m_Action.animationNames[0]);
    }

    private void ContinuePlayAnimation()
    {
        (m_baseActor.mAnimaBase as AnimationAdapter).PlayAnimaRecdTime();
    }

    /// <summary>
    /// mAnimaBase must be an AnimationAdapter; otherwise the cast is null and the call throws.
    /// </summary>
    private void OnStopCurAnimation(Int32 timerSequence )
    {
        (m_baseActor.mAnimaBase as AnimationAdapter).StopAnimaRecdTime();
        Debug.LogError("SESESESE  :OnStopCurAnimation  :" + m_behaviorAction.m_Action.animationNames[0]);
    }

    public override void OnStateLeave()
    {
        // m_IsThink stays true here; SpeakActorState reads it to skip its own "think" clip, and
        // IdleActorState clears it.
        base.OnStateLeave();
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = false;
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnStopCurAnimation);
        Debug.LogError("GEGEGEGEGEGEGEG  ThinkActorState  OnStateLeave()");
    }
 
    public override void OnStateResume()
    {
        base.OnStateResume();      
    }
   


}
