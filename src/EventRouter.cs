/*
 * Keeps one combined delegate per event name: adding a handler chains it onto the stored delegate,
 * and removing one unchains it, dropping the key once nothing is left. A broadcast casts the
 * stored delegate to the Action shape of its own arguments, so a handler runs only if it was added
 * with the same type arguments the broadcaster uses; on a mismatch the cast gives null and nothing
 * runs. Handlers of different shapes can't share a name, because Delegate.Combine throws when the
 * delegate types differ.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 字符串事件的广播中心：同一事件可挂多个处理函数，移除时要传入同一个委托；没人监听的事件广播后什么也不做。
/// </summary>
public class EventRouter : Singleton<EventRouter>
{
    private Dictionary<string, Delegate> m_eventTable = new Dictionary<string, Delegate>();

    public void AddEventHandler(string eventType, Action handler)
    {
        AddHandler(eventType, handler);
    }

    public void AddEventHandler<T>(string eventType, Action<T> handler)
    {
        AddHandler(eventType, handler);
    }

    public void AddEventHandler<T1, T2>(string eventType, Action<T1, T2> handler)
    {
        AddHandler(eventType, handler);
    }

    public void RemoveEventHandler(string eventType, Action handler)
    {
        RemoveHandler(eventType, handler);
    }

    public void RemoveEventHandler<T>(string eventType, Action<T> handler)
    {
        RemoveHandler(eventType, handler);
    }

    public void RemoveEventHandler<T1, T2>(string eventType, Action<T1, T2> handler)
    {
        RemoveHandler(eventType, handler);
    }

    public void BroadCastEvent(string eventType)
    {
        Action handler = GetHandler(eventType) as Action;
        if (handler != null)
        {
            handler();
        }
    }

    public void BroadCastEvent<T>(string eventType, T arg)
    {
        Action<T> handler = GetHandler(eventType) as Action<T>;
        if (handler != null)
        {
            handler(arg);
        }
    }

    public void BroadCastEvent<T1, T2>(string eventType, T1 arg1, T2 arg2)
    {
        Action<T1, T2> handler = GetHandler(eventType) as Action<T1, T2>;
        if (handler != null)
        {
            handler(arg1, arg2);
        }
    }

    private void AddHandler(string eventType, Delegate handler)
    {
        // Combine with a null first operand returns the handler itself, so a name's first handler
        // needs no special case; adding the same handler twice makes it run twice per broadcast.
        m_eventTable[eventType] = Delegate.Combine(GetHandler(eventType), handler);
    }

    private void RemoveHandler(string eventType, Delegate handler)
    {
        Delegate rest = Delegate.Remove(GetHandler(eventType), handler);
        if (rest == null)
        {
            m_eventTable.Remove(eventType);
        }
        else
        {
            m_eventTable[eventType] = rest;
        }
    }

    private Delegate GetHandler(string eventType)
    {
        Delegate handler;
        m_eventTable.TryGetValue(eventType, out handler);
        return handler;
    }
}
