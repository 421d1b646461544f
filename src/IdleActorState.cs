/*
 * Keeps the SDK listening while waiting for the player. On entry it starts AI listening, clears
 * the think flag, subscribes to both speak-record events, plays the first animation and arms a
 * one-shot inactivity timer from HttpsConfig.clientWaitUseTime. If that timer fires,
 * OnRefreshAction stops speaking and listening and asks the data center for a not-operate
 * knowledge response. While the "what" clip is current, OnUpdate stops sound and moves to action
 * 50. Leaving clears the shut-up check, stops sound and removes both handlers and the timer.
 */
using System;
using UnityEngine;

/// <summary>
/// Idle actor state.
/// </summary>
public class IdleActorState : BehaviorBaseState
{    
    public IdleActorState(BaseActor baseActor , BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }
    public void StartAIListen()
    {

        // Uses ActorManager's hero instead of m_baseActor to switch to action 7.
        HeroCharactor actor = ActorManager.GetInstance().mHeroCharactor;
        ActionManager actionManager = actor.actionManager;
        AlnoDex.Action action = actionManager.GetAction(7);
        actor.behaviorAction.GotoState(action);

    }
    public void ResetStartRecord()
    {
        // Repeats the listening part of OnStateEnter without replaying the animation or rearming
        // the inactivity timer.
        Singleton<SDKManager>.GetInstance().SendStartAIListening();
        Singleton<GameDataCenter>.GetInstance().m_IsThink = false;    
    }
    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Debug .LogError ("11  IdleActorState  OnStateEnter()");
        Singleton<SDKManager>.GetInstance().SendStartAIListening();
        Singleton<GameDataCenter>.GetInstance().m_IsThink = false;
        Singleton<EventRouter>.GetInstance().AddEventHandler("START_SPEAK_RECORD", StartAIListen);
        Singleton<EventRouter>.GetInstance().AddEventHandler("RESET_START_SPEAK_RECORD", ResetStartRecord);
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = true;
        // clientWaitUseTime is multiplied by 1000, so a value of 30 gives a 30000 delay; the timer
        // runs once.
        Singleton<TimerManager>.GetInstance().AddTimer(Singleton<HttpsConfig>.GetInstance().clientWaitUseTime * 1000, 1, OnRefreshAction);

    }

    public override void OnUpdate(float delta)
    {
        if (m_baseActor == null)
        {
            return;
        }

        // Checked on every update; the branch runs only when the current action's first clip is
        // named "what" and the main runner's CheckAnimaIsPlay returns true.
        if (m_behaviorAction.m_Action.animationNames[0] == "what" && (m_baseActor as HeroCharactor).actionManager.mainActionRunner.CheckAnimaIsPlay())
        {
            Debug.LogError("rest  actionManager.mainActionRunner.CheckAnimaIsPlay():" + m_behaviorAction.m_Action.animationNames[0]);
            Singleton<SoundManager>.GetInstance().StopAllSound();
            HeroCharactor actor = m_baseActor as HeroCharactor;
            ActionManager actionManager = actor.actionManager;
            AlnoDex.Action action = actionManager.GetAction(50);
            actor.behaviorAction.GotoState(action);
        }


    }

    void OnRefreshAction(int timerSequence)
    {
        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
        Singleton<SDKManager>.GetInstance().SendStopAIListening();
        // m_isFirstNotOperate is cleared after the first request, so later timeouts take the else
        // branch and send m_actionID with LongTimeNotOperate.
        if (Singleton<GameDataCenter>.GetInstance().m_isFirstNotOperate)
        {
            Singleton<GameDataCenter>.GetInstance().m_isNotOperate = true;
            Singleton<GameDataCenter>.GetInstance().ResquestKnowledge(RequestType.FirstNotOperate, null, null, 0);
            Singleton<GameDataCenter>.GetInstance().m_isFirstNotOperate = false;
        }
        else
        {
            Singleton<GameDataCenter>.GetInstance().m_isNotOperate = true;
            Singleton<GameDataCenter>.GetInstance().ResquestKnowledge(RequestType.LongTimeNotOperate, null, Singleton<GameDataCenter>.GetInstance().m_actionID, 0);
        }


    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = false;
        Singleton<SoundManager>.GetInstance().StopAllSound();
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("RESET_START_SPEAK_RECORD", ResetStartRecord);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("START_SPEAK_RECORD", StartAIListen);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnRefreshAction);
    }

}
