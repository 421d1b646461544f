/*
 * Keeps one multicast delegate per UI event ID. Adding a handler combines it in; removing takes it
 * out and drops the entry once it is empty. Dispatch invokes the combined delegate, and all
 * listeners receive the same UIEvent object.
 */
using System.Collections.Generic;

/// <summary>
/// UI 事件中心：按 enUIEventID 登记监听者（可多个，同一方法可重复登记），派发时依次调用。
/// 移除时须传入登记时的同一方法。
/// </summary>
public class UIEventManager : Singleton<UIEventManager>
{
    public delegate void OnUIEventHandler(UIEvent uiEvent);

    private Dictionary<enUIEventID, OnUIEventHandler> m_handlers = new Dictionary<enUIEventID, OnUIEventHandler>();

    public void AddUIEventListener(enUIEventID eventID, OnUIEventHandler handler)
    {
        OnUIEventHandler current;
        // For a new ID, current stays null, and null + handler is just the handler.
        m_handlers.TryGetValue(eventID, out current);
        m_handlers[eventID] = current + handler;
    }

    public void RemoveUIEventListener(enUIEventID eventID, OnUIEventHandler handler)
    {
        OnUIEventHandler current;
        if (!m_handlers.TryGetValue(eventID, out current))
        {
            return;
        }
        // Delegate subtraction removes only the last matching registration, so a handler added
        // twice needs two removals.
        current -= handler;
        if (current == null)
        {
            m_handlers.Remove(eventID);
        }
        else
        {
            m_handlers[eventID] = current;
        }
    }

    public void DispatchUIEvent(enUIEventID eventID)
    {
        DispatchUIEvent(eventID, new UIEvent());
    }

    public void DispatchUIEvent(enUIEventID eventID, stUIEventParams par)
    {
        DispatchUIEvent(eventID, new UIEvent { eventParams = par });
    }

    public void DispatchUIEvent(enUIEventID eventID, UIEvent uiEvent)
    {
        OnUIEventHandler handler;
        // 没有监听者时什么也不做
        if (eventID == enUIEventID.None || !m_handlers.TryGetValue(eventID, out handler))
        {
            return;
        }
        handler(uiEvent);
    }
}
