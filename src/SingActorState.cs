/*
 * Runs the sing behaviour. On entry it opens the radio control view, sets m_isSingOrDance, enables
 * the colliders, listens for "STOP_SING", sends the action's textSpeak to SDK audio playback and
 * plays the first clip. A timer then switches to the second clip (looped per the action) when the
 * first ends. STOP_SING cancels that timer and plays the third clip. On leave, the hero's current
 * action type picks a use event, 1038 for "song" and 1039 for "story", and the view, flag,
 * colliders and handler are reset.
 */
using UnityEngine;

/// <summary>
/// Sing actor state.
/// </summary>
public class SingActorState : BehaviorBaseState
{
    GameObject m_go;
    public SingActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Singleton<LobbySystem>.GetInstance().OpenRadioControlView();
        Singleton<GameDataCenter>.GetInstance().m_isSingOrDance = true;
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();
        Singleton<EventRouter>.GetInstance().AddEventHandler("STOP_SING", SingEnd);
        Singleton<SDKManager>.GetInstance().SendPlayAudio(m_behaviorAction.m_Action.textSpeak);
        Debug.LogError("33333333333333333333333  " + m_behaviorAction.m_Action.animationNames[0] + "   " + m_behaviorAction.m_Action.textSpeak);
        string ss = m_behaviorAction.m_Action.animationNames[0];
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, false);
     
        // The length comes from AnimationAdapter's animation, so mAnimaBase must be an
        // AnimationAdapter; otherwise the cast gives null and this line throws.
        float length = (m_baseActor.mAnimaBase as AnimationAdapter).animation[ss].length;
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnPlayTwoAnimation);
    }

    private void OnPlayTwoAnimation(int timerSequence)
    {
        Debug.LogError("OnPlayTwoAnimation(int timerSequence)  Sing   :" + m_behaviorAction.m_Action.animationNames[1]);
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[1], m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
    }

    private void SingEnd()
    {
        Debug.LogError("444444444444444444444444444444  :SingEnd()");
        // Removing the pending switch keeps the looped second clip from replacing the closing
        // clip.
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlayTwoAnimation);
        string ss = m_behaviorAction.m_Action.animationNames[2];
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[2], m_behaviorAction.m_Action.fadeTime, false);
        float length = (m_baseActor.mAnimaBase as AnimationAdapter).animation[ss].length;

   
    }

    void OnIdle(int timerSequence)
    {
        Singleton<GameDataCenter>.GetInstance().GoIdelState(50);
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
        Debug.LogError("hahahahah  Sing  OnStateResume()");
    }


    public override void OnStateLeave()
    {
        base.OnStateLeave();
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlayTwoAnimation);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnIdle);
        Debug.LogError("8888888888888888888888  :Sing   :OnStateLeave()");

        if(m_go != null)
        {
            GameObject.Destroy(m_go);
        }

       
        // The action is read from ActorManager.instance's hero; any action type other than "song"
        // or "story" sends no use event.
        if(ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "song")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1038, null);
            
        }
        else if(ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "story")
        {     
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1039, null);
        }
        // Undoes in turn the view, flag, collider and handler settings made in OnStateEnter.
        Singleton<LobbySystem>.GetInstance().CloseRadioControlView();
        Singleton<GameDataCenter>.GetInstance().m_isSingOrDance = false;
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("STOP_SING", SingEnd);

    }

}
