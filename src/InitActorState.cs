/*
 * Opening state. It plays the action's sound and first animation, then a timer one second longer
 * than the sound moves the hero to action 70. Whenever the main runner's CheckAnimaIsPlay returns
 * true, OnUpdate plays "talk2" looping with a 0.5 fade. Leaving clears the shut-up check, sends
 * use event 2203 and removes the timer.
 */
using System;
using UnityEngine;

/// <summary>
/// Init actor state.
/// </summary>
public class InitActorState : BehaviorBaseState
{
    /// <summary>
    /// Holds the sound length read on entry; it is used only for the timer delay.
    /// </summary>
    float length = 0f; 
    public InitActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
       
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = true;
        Singleton<SoundManager>.GetInstance().PlayLobbySE(m_behaviorAction.m_Action.soundID);
        length = Singleton<SoundManager>.GetInstance().GetLobbyLength(m_behaviorAction.m_Action.soundID);
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
        // A sound length of 2.4 gives 2400 + 1000 = 3400, leaving an extra second before
        // OnLeaveInit.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000) + 1000 , 1, OnLeaveInit);


    }

    public override void OnUpdate(float delta)
    {
        if (m_baseActor == null)
        {
            return;
        }
      
        if ((m_baseActor as HeroCharactor).actionManager.mainActionRunner.CheckAnimaIsPlay())
        {
            m_baseActor.PlayAnima("talk2", 0.5f, true);
        }
    }

    private void OnLeaveInit(Int32 timerSequence)
    {

        HeroCharactor actor = m_baseActor as HeroCharactor;
        ActionManager actionManager = actor.actionManager;
        AlnoDex.Action action = actionManager.GetAction(70);
        actor.behaviorAction.GotoState(action);

    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = false;
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2203, null);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnLeaveInit);

    }

}
