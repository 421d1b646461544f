/*
 * Keeps the hero quiet. On entry it stops SDK listening, audio and speaking and all sounds,
 * subscribes to "OPEN_MOUTH", and plays the first clip with m_isShutUpPlayAnima set. Afterwards
 * CheckOver and PlayTwoAnimation alternate: the second clip plays for 7000, then sound 43 with
 * "tietiaorest2" for 4600, then back again. OPEN_MOUTH breaks this cycle, plays the third clip and
 * sound 9, then clears the flags and calls GoIdelState(50). Leaving clears both flags and removes
 * the handler and all three timers.
 */
using System;
using UnityEngine;

/// <summary>
/// Stop actor state.
/// </summary>
public class StopActorState : BehaviorBaseState
{
    public StopActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Debug.LogError("111   StopActorState  OnStateEnter()");
        Singleton<EventRouter>.GetInstance().AddEventHandler("OPEN_MOUTH", OnOpenMouth);
        Singleton<SDKManager>.GetInstance().SendStopAIListening();
        Singleton<SDKManager>.GetInstance().SendStopAudio();
        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
        Singleton<SoundManager>.GetInstance().StopAllSound(); 
        string ss = m_behaviorAction.m_Action.animationNames[0];

        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
        // The flag is true while the entry clip or the closing clip plays; CheckOver clears it
        // between them.
        Singleton<GameDataCenter>.GetInstance().m_isShutUpPlayAnima = true;
        float length = m_baseActor.mAnimaBase.GetAnimationLength(ss);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, CheckOver);

    }

    void CheckOver(Int32 timerSequence)
    {
        Debug.LogError("2222   StopActorState  CheckOver(int timerSequence)");
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[1], m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
        Singleton<GameDataCenter>.GetInstance().m_isShutUpPlayAnima = false;
        // Each CheckOver arms PlayTwoAnimation and each PlayTwoAnimation arms CheckOver, so one
        // full cycle takes 7000 + 4600 = 11600 until the timers are removed.
        Singleton<TimerManager>.GetInstance().AddTimer(7000, 1, PlayTwoAnimation);
    }

    private void PlayTwoAnimation(Int32 timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayLobbySE(43);
        m_baseActor.PlayAnima("tietiaorest2", m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
        Singleton<TimerManager>.GetInstance().AddTimer(4600, 1, CheckOver);


    }
    private void OnOpenMouth()
    {
        // Both cycle timers are removed first, so neither can replace the closing clip.
        Singleton<TimerManager>.GetInstance().RemoveTimer(CheckOver);
        Singleton<TimerManager>.GetInstance().RemoveTimer(PlayTwoAnimation);
        Debug.LogError("3333   StopActorState  OnOpenMouth()");
        string ss = m_behaviorAction.m_Action.animationNames[2];
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[2], m_behaviorAction.m_Action.fadeTime, false);
        Singleton<GameDataCenter>.GetInstance().m_isShutUpPlayAnima = true;
        float length = (m_baseActor.mAnimaBase as AnimationAdapter).animation[ss].length;
        // The third clip's length from AnimationAdapter sets the OnGoIdle delay; a length of 1.2
        // gives 1200.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnGoIdle);
        Singleton<SoundManager>.GetInstance().PlayLobbySE(9);

    }

    void OnGoIdle(Int32 timerSequence)
    {
        // Clears m_isShutUp, which this state never sets itself.
        Singleton<GameDataCenter>.GetInstance().m_isShutUp = false;
        Debug.LogError("4444   StopActorState  OnGoIdle(int timerSequence)");
        Singleton<GameDataCenter>.GetInstance().m_isShutUpPlayAnima = false;
        Singleton<GameDataCenter>.GetInstance().GoIdelState(50);
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }


    public override void OnStateLeave()
    {
        base.OnStateLeave();
        // Repeats the flag resets from OnGoIdle so they also hold when the state is left by
        // another route.
        Singleton<GameDataCenter>.GetInstance().m_isShutUpPlayAnima = false;
        Singleton<GameDataCenter>.GetInstance().m_isShutUp = false;
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("OPEN_MOUTH", OnOpenMouth);
        Singleton<TimerManager>.GetInstance().RemoveTimer(CheckOver);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnGoIdle);
        Singleton<TimerManager>.GetInstance().RemoveTimer(PlayTwoAnimation);     
        Singleton<SoundManager>.GetInstance().StopAllSound();

    }

}
