/*
 * Runs the eat behaviour. On entry it cancels the pending knowledge request, enables the scene
 * colliders, marks the action as eating and waits for the "duo_duo_eat_radish" event. That event
 * plays the first animation, and timers then chain lobby sound 35 and a switch to action 50, each
 * after the previous clip or sound ends. Leaving undoes the collider and eating flag, asks the
 * data center to begin radish growth, and removes both timers and the event handler so no callback
 * runs after the state ends.
 */
using UnityEngine;

/// <summary>
/// Eat actor state.
/// </summary>
public class EatActorState : BehaviorBaseState
{    
    public  bool flag = false;
    public EatActorState(BaseActor baseActor , BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();
        m_behaviorAction.isEat = true;
        Singleton<EventRouter>.GetInstance().AddEventHandler("duo_duo_eat_radish", OnEat);
        MonoSingleton<LobbySceneMgr>.GetInstance().RobotRdishMove();       
    }

    void OnEat()
    {
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
        float length = m_baseActor.mAnimaBase.GetAnimationLength(m_behaviorAction.m_Action.animationNames[0]);      
        // The delay is the clip length times 1000, truncated to int (a length of 1.5 becomes
        // 1500), so SpeakGood runs once the clip ends.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, SpeakGood);
    }

    public override void OnUpdate(float delta)
    {
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
    }
    public void SpeakGood(int sequence)
    {
        Singleton<SoundManager>.GetInstance().PlayLobbySE(35);
        float length = Singleton<SoundManager>.GetInstance().GetLobbyLength(35);
        // Sound 35's length is converted the same way, so the return to idle waits for the sound
        // to finish.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, ChangeEnterIdle);
    }
    
    private void ChangeEnterIdle(int timerSequence)
    {
        Singleton<TimerManager>.GetInstance().RemoveTimer(SpeakGood);
        HeroCharactor actor = m_baseActor as HeroCharactor;
        ActionManager actionManager = actor.actionManager;
        AlnoDex.Action action = actionManager.GetAction(50);
        actor.behaviorAction.GotoState(action);
    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();
        m_behaviorAction.isEat = false;
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();
        Singleton<GameDataCenter>.GetInstance().RequestBegionRadishGrowUp();
        Singleton<TimerManager>.GetInstance().RemoveTimer(SpeakGood);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ChangeEnterIdle);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("duo_duo_eat_radish", OnEat);

    }

}
