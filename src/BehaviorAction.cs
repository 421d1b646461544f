/*
 * Builds the twelve actor states once per owner, keyed by each state's name, and switches between
 * them by an action's actionState. Update forwards each frame's delta to whichever state is
 * current. Before the first successful GotoState, Update does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hero's action state machine. An action's actionState (from action_info) names the actor
/// state class that plays it. The old state leaves while m_Action is still its action.
/// </summary>
public class BehaviorAction
{
    public SoulGame.Action m_Action;
    //吃萝卜时为true
    public bool isEat;

    private Dictionary<string, BehaviorBaseState> m_states = new Dictionary<string, BehaviorBaseState>();
    private BehaviorBaseState m_curState;

    public BehaviorAction(BaseActor owner)
    {
        BehaviorBaseState[] states =
        {
            new InitActorState(owner, this), new IdleActorState(owner, this), new SpeakActorState(owner, this),
            new ListenActorState(owner, this), new ThinkActorState(owner, this), new SingActorState(owner, this),
            new DanceActorState(owner, this), new EatActorState(owner, this), new PerformActorState(owner, this),
            new StopActorState(owner, this), new EmptyActorState(owner, this), new MicrophoneActorState(owner, this),
        };
        for (int i = 0; i < states.Length; i++)
        {
            // Dictionary.Add throws on a repeated key, so every state's name must be unique.
            m_states.Add(states[i].name, states[i]);
        }
    }

    public void GotoState(SoulGame.Action action)
    {
        BehaviorBaseState state;
        // A null action or an unmatched actionState is logged and returns early. The current state
        // and m_Action then stay as they were.
        if (action == null || !m_states.TryGetValue(action.actionState, out state))
        {
            Debug.LogError("BehaviorAction: no actor state for action " + (action == null ? "null" : action.actionID + " " + action.actionState));
            return;
        }

        if (m_curState != null)
        {
            m_curState.OnStateLeave();
        }
        m_Action = action;
        // m_Action already holds the new action when OnStateEnter runs.
        m_curState = state;
        m_curState.OnStateEnter();
    }

    public void Update(float deltaTime)
    {
        if (m_curState != null)
        {
            m_curState.OnUpdate(deltaTime);
        }
    }
}
