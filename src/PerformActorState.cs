/*
 * Runs a performance. On entry it cancels the pending knowledge request, stops SDK listening and
 * speaking, enables the colliders, plays the action's sound when soundID is not 0, and plays the
 * first clip once. A timer plays the second clip after the first, and another timer after the
 * second stops all sound and moves the hero to action 50. Leaving disables the colliders and
 * removes both timers.
 */
using System;
using UnityEngine;

/// <summary>
/// Perform actor state.
/// </summary>
public class PerformActorState : BehaviorBaseState
{
    GameObject m_HuoJian;
    GameObject m_MoShuBang;

    public PerformActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
        Singleton<SDKManager>.GetInstance().SendStopAIListening();
        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();
        // Playback is skipped when soundID is 0.
        if (m_behaviorAction.m_Action.soundID != 0)
        {
            Singleton<SoundManager>.GetInstance().PlayLobbySE(m_behaviorAction.m_Action.soundID);
        }

        string ss = m_behaviorAction.m_Action.animationNames[0];

        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
        float length = m_baseActor.mAnimaBase.GetAnimationLength(ss);     
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, CheckOver);

    }

    private void CheckOver(int timerSequence)
    {
        string ss = m_behaviorAction.m_Action.animationNames[1];
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[1], m_behaviorAction.m_Action.fadeTime, false);
        float length = m_baseActor.mAnimaBase.GetAnimationLength(ss); 
        // The second clip's length decides when OnIdle runs; a length of 2.0 gives 2000.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnIdle);

    }

    void OnIdle(int timerSequence)
    {
        // Returns before stopping sound if the actor is gone.
        if(m_baseActor == null)
        {
            return;
        }
        Singleton<SoundManager>.GetInstance().StopAllSound(); 
        HeroCharactor actor = m_baseActor as HeroCharactor;
        ActionManager actionManager = actor.actionManager;
        AlnoDex.Action action = actionManager.GetAction(50);
        actor.behaviorAction.GotoState(action);
    }

    public override void OnUpdate(float delta)
    {

    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }

    /// <summary>
    /// Sound is not stopped here; OnIdle stops it only when the sequence completes.
    /// </summary>
    public override void OnStateLeave()
    {
        base.OnStateLeave();
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();
        Singleton<TimerManager>.GetInstance().RemoveTimer(CheckOver);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnIdle);


    }

}
