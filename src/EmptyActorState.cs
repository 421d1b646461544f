/*
 * Silences the actor on entry: it stops SDK listening, audio and speaking, stops all lobby sounds,
 * plays the action's first animation and cancels the pending knowledge request. Resume and leave
 * only defer to the base state.
 */
using UnityEngine;

public class EmptyActorState : BehaviorBaseState
{
    public EmptyActorState(BaseActor baseActor, BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Debug.LogError("EmptyActorState  OnStateEnter()1111");
        Singleton<SDKManager>.GetInstance().SendStopAIListening();
        Singleton<SDKManager>.GetInstance().SendStopAudio();
        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
        Singleton<SoundManager>.GetInstance().StopAllSound();  
        // Looping follows the action's isLoop flag instead of forcing a single play.
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0], m_behaviorAction.m_Action.fadeTime, m_behaviorAction.m_Action.isLoop);
        Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
        Debug.LogError("EmptyActorState  OnStateEnter()2222");


    }
    public override void OnStateResume()
    {
        base.OnStateResume();
    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();
    }
}
