/*
 * Enables the scene colliders, starts AI listening and plays the first clip, then switches to the
 * second clip (looped per the action) when the first ends. A 5000 fallback timer returns to idle
 * through the third clip and GoIdelState(50) unless "START_SPEAK_RECORD" cancels it first.
 * "END_SPEARK_RECORD" instead plays the third clip and then calls GoIdelState(18). Leaving removes
 * all four timers and both handlers, clears the shut-up check, stops sound and disables the
 * colliders.
 */
using UnityEngine;

/// <summary>
/// Microphone actor state.
/// </summary>

public class MicrophoneActorState : BehaviorBaseState
{

    public MicrophoneActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }
   

    /// <summary>
    /// Cancels only the 5000 fallback; once speech has started, the state waits for
    /// END_SPEARK_RECORD.
    /// </summary>
    private void StartAIListen()
    {
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnGotoIdle);
    }
    public override void OnStateEnter()
    {
        base.OnStateEnter();
        // Fallback for when no speech starts: after 5000, OnGotoIdle runs once.
        Singleton<TimerManager>.GetInstance().AddTimer(5000, 1, OnGotoIdle);
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();
        Singleton<EventRouter>.GetInstance().AddEventHandler("END_SPEARK_RECORD", MicrophoneTalkEnd);
        Singleton<EventRouter>.GetInstance().AddEventHandler("START_SPEAK_RECORD", StartAIListen);
        Singleton<SDKManager>.GetInstance().SendStartAIListening();   
        string ss = m_behaviorAction.m_Action.animationNames[0];
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = true;
        float length = m_baseActor.mAnimaBase.GetAnimationLength(ss);      
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, CheckOver);

    }
    /// <summary>
    /// Plays the same closing clip as MicrophoneTalkEnd and differs only in its follow-up call,
    /// which is GoIdelState(50) here.
    /// </summary>
    void OnGotoIdle(int timerSequence)
    {
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[2], m_behaviorAction.m_Action.fadeTime, false);
        float length = (m_baseActor.mAnimaBase as AnimationAdapter).animation[m_behaviorAction.m_Action.animationNames[2]].length;
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, EnterIdle);
    }

    private void CheckOver(int timerSequence)
    {
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[1], m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
    }

    void EnterIdle(int timerSequence)
    {
        Singleton<GameDataCenter>.GetInstance().GoIdelState(50);
    }
    private void MicrophoneTalkEnd()
    {
        // The third clip's length from AnimationAdapter sets the EnterThink delay; a length of 0.8
        // gives 800.
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[2], m_behaviorAction.m_Action.fadeTime, false);

        float length = (m_baseActor.mAnimaBase as AnimationAdapter).animation[m_behaviorAction.m_Action.animationNames[2]].length;

        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, EnterThink);
    }

    private void EnterThink(int timerSequence)
    {
        Singleton<GameDataCenter>.GetInstance().GoIdelState(18);
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }


    /// <summary>
    /// Every callback here drives the actor's animation or state, so each timer must be removed or
    /// it would act after the state has ended.
    /// </summary>
    public override void OnStateLeave()
    {
        base.OnStateLeave();
        Singleton<TimerManager>.GetInstance().RemoveTimer(CheckOver);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnGotoIdle);
        Singleton<TimerManager>.GetInstance().RemoveTimer(EnterIdle);
        Singleton<TimerManager>.GetInstance().RemoveTimer(EnterThink); 
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = false;
        Singleton<SoundManager>.GetInstance().StopAllSound();
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("END_SPEARK_RECORD", MicrophoneTalkEnd);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("START_SPEAK_RECORD", StartAIListen);

    }

}
