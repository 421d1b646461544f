/*
 * Plays a one-off dance for a lobby actor. On entry it cancels a pending HTTP request, tells the
 * SDK to stop AI listening and speaking, sets the sing-or-dance flag, enables the lobby box
 * collider, and plays the action's first animation and sound. It also sets a timer for the clip's
 * length, and when that timer fires the hero switches to action 50. Leaving clears the flag,
 * removes that timer and disables the collider 1300 ms later.
 */
using System;
using UnityEngine;
using SoulGame;

public class DanceActorState : BehaviorBaseState
{
    public DanceActorState(BaseActor baseActor, BehaviorAction behaviorAction)
         : base(baseActor, behaviorAction)
    {
    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();

        Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);

        Singleton<SDKManager>.GetInstance().SendStopAIListening();
        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();

        Singleton<GameDataCenter>.GetInstance().m_isSingOrDance = true;
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();

        String aniName = m_behaviorAction.m_Action.animationNames[0]; ;
        Singleton<SoundManager>.GetInstance().PlayLobbySE(m_behaviorAction.m_Action.soundID);

        Singleton<EventRouter>.GetInstance().BroadCastEvent("OPEN_DENG");

        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0],
                                 m_behaviorAction.m_Action.fadeTime, false, 1);

        float time = m_baseActor.mAnimaBase.GetAnimationLength(aniName);

        // The delay is the clip length in seconds turned into whole milliseconds, so 2.75 s gives
        // 2750.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, CheckOver);
    }

    private void CheckOver(int timerSequence)
    {
        // Expects the actor to be a HeroCharactor, because the `as` cast gives null for any other
        // actor.
        HeroCharactor hr = this.m_baseActor as HeroCharactor;
        ActionManager actionManager = hr.actionManager;
        SoulGame.Action behaviorAction = actionManager.GetAction(50);
        hr.behaviorAction.GotoState(behaviorAction);
    }

    public override void OnUpdate(float delta)
    {
        if (m_baseActor == null)
        {
            return;
        }
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();

        Singleton<EventRouter>.GetInstance().BroadCastEvent("CLOSE_DENG");
        Singleton<GameDataCenter>.GetInstance().m_isSingOrDance = false;

        // Removing CheckOver stops a leave that comes before the clip ends from switching state
        // again later.
        Singleton<TimerManager>.GetInstance().RemoveTimer(CheckOver);
        Singleton<TimerManager>.GetInstance().AddTimer(1300, 1, OnDisEnableBoxcollider);
    }

    private void OnDisEnableBoxcollider(int timerSequence)
    {
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnDisEnableBoxcollider);
    }
}
