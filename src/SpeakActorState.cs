/*
 * Makes the hero speak. On entry it plays "think" with a 0.5 fade unless m_IsThink is already set,
 * sets m_isCheckShutUp, and passes the action's textSpeak to SDK speaking. The action's first clip
 * plays only when "START_TALKANIMA" arrives. Leaving clears the flag and removes that handler.
 */
using UnityEngine;

/// <summary>
/// Speak actor state.
/// </summary>
public class SpeakActorState : BehaviorBaseState
{
    public SpeakActorState(BaseActor baseActor , BehaviorAction behaviorAction) : base(baseActor, behaviorAction)
    {

    }

    private void OnPlaySpeakAction()
    {
        m_baseActor.PlayAnima(m_behaviorAction.m_Action.animationNames[0] , m_behaviorAction.m_Action.fadeTime , m_behaviorAction.m_Action.isLoop);
        Debug.LogError("..EventID.HOMESEFE_CAMERACONTROL...  ：" + m_behaviorAction.m_Action.animationNames[0]);
    }

    
    public override void OnStateEnter()
    {
        base.OnStateEnter();
        Singleton<EventRouter>.GetInstance().AddEventHandler("START_TALKANIMA", OnPlaySpeakAction); 
        // ThinkActorState sets m_IsThink and IdleActorState clears it, so the "think" clip is
        // skipped when the think state has already run since the last idle.
        if(!Singleton<GameDataCenter>.GetInstance().m_IsThink)
        {
            Debug.LogError("QQQQQQQQQ  ：think");
            m_baseActor.PlayAnima("think", 0.5f, false);  
        }
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = true;
        Debug.LogError("PPPPPPPPPPPPPPPPPPPPP  ：" + m_behaviorAction.m_Action.animationNames[0]);
        // Speech is requested after the handler is registered, so a START_TALKANIMA raised for
        // this speech can reach OnPlaySpeakAction.
        Singleton<SDKManager>.GetInstance().SendAIStartSpeak(m_behaviorAction.m_Action.textSpeak);

    }
    private void SpeakEnd()
    {
        OnStateLeave();
    }

    public override void OnStateLeave()
    {
        base.OnStateLeave();
        Singleton<GameDataCenter>.GetInstance().m_isCheckShutUp = false;
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("START_TALKANIMA", OnPlaySpeakAction);
    }

    public override void OnStateResume()
    {
        base.OnStateResume();
        Debug.LogError("lololololo  Speak  OnStateResume()");
    }


}
