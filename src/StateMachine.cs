/*
 * Creates states from attribute-marked types, stores them in a dictionary by name and switches
 * between them. OnStateLeave is called on the current state before OnStateEnter is called on the
 * next one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 按名字切换的状态机：ChangeState 先离开旧状态，再进入新状态。
/// </summary>
public class StateMachine
{
    private Dictionary<string, IState> m_states = new Dictionary<string, IState>();
    private IState m_topState;

    //注册程序集里带 TAttr 标记的状态，名字为类名
    public void RegisterStateByAttributes<TAttr>(Assembly assembly) where TAttr : AutoRegisterAttribute
    {
        foreach (Type type in assembly.GetTypes())
        {
            if (type.IsAbstract || !type.IsDefined(typeof(TAttr), false) || !typeof(IState).IsAssignableFrom(type))
            {
                continue;
            }
            IState state = (IState)Activator.CreateInstance(type);
            // A later type with the same name replaces the earlier one.
            m_states[state.name] = state;
        }
    }

    public void ChangeState(string name)
    {
        // An unregistered name throws KeyNotFoundException before the current state is left, so
        // the machine stays in its old state.
        IState state = m_states[name];
        if (m_topState != null)
        {
            m_topState.OnStateLeave();
        }
        m_topState = state;
        m_topState.OnStateEnter();
    }

    public IState TopState()
    {
        return m_topState;
    }

    public void Clear()
    {
        m_states.Clear();
        m_topState = null;
    }
}
