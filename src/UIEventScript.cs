/*
 * Turns Unity EventSystem pointer callbacks on its GameObject into UIEventManager dispatches. Each
 * of the five pointer kinds has its own event ID and params slot, set through SetUIEvent. The
 * click slot is public, so it can also come from the serialized object. Every callback goes
 * through one private dispatcher, which builds a UIEvent carrying this GameObject, the pointer
 * data and the slot's params.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 挂在按钮等控件上，把指针的点击、拖拽开始、拖拽、拖拽结束、进入转成 UIEventManager 的事件派发。
/// 点击 ID 可由界面文件序列化的 m_onClickEventID 给出，也可由代码设置。组件禁用时不派发。
/// </summary>
public class UIEventScript : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler
{
    public enUIEventID m_onClickEventID;
    public stUIEventParams m_onClickEventParams;
    private enUIEventID m_onDragStartEventID;
    private stUIEventParams m_onDragStartEventParams;
    private enUIEventID m_onDragEventID;
    private stUIEventParams m_onDragEventParams;
    private enUIEventID m_onDragEndEventID;
    private stUIEventParams m_onDragEndEventParams;
    private enUIEventID m_onEnterEventID;
    private stUIEventParams m_onEnterEventParams;

    public void SetUIEvent(enUIEventType eventType, enUIEventID eventID)
    {
        // Passes default params, which replaces any params set earlier for that slot.
        SetUIEvent(eventType, eventID, default(stUIEventParams));
    }

    public void SetUIEvent(enUIEventType eventType, enUIEventID eventID, stUIEventParams par)
    {
        // An event type not listed here leaves every slot unchanged.
        switch (eventType)
        {
            case enUIEventType.Click:
                m_onClickEventID = eventID;
                m_onClickEventParams = par;
                break;
            case enUIEventType.DragStart:
                m_onDragStartEventID = eventID;
                m_onDragStartEventParams = par;
                break;
            case enUIEventType.Drag:
                m_onDragEventID = eventID;
                m_onDragEventParams = par;
                break;
            case enUIEventType.DragEnd:
                m_onDragEndEventID = eventID;
                m_onDragEndEventParams = par;
                break;
            case enUIEventType.Enter:
                m_onEnterEventID = eventID;
                m_onEnterEventParams = par;
                break;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        DispatchUIEvent(m_onClickEventID, m_onClickEventParams, eventData);
    }

    /// <summary>
    /// This class implements the drag interfaces, so Unity delivers drags to this object rather
    /// than to a parent that handles them, even when no drag ID is set.
    /// </summary>
    public void OnBeginDrag(PointerEventData eventData)
    {
        DispatchUIEvent(m_onDragStartEventID, m_onDragStartEventParams, eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        DispatchUIEvent(m_onDragEventID, m_onDragEventParams, eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        DispatchUIEvent(m_onDragEndEventID, m_onDragEndEventParams, eventData);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        DispatchUIEvent(m_onEnterEventID, m_onEnterEventParams, eventData);
    }

    private void DispatchUIEvent(enUIEventID eventID, stUIEventParams par, PointerEventData eventData)
    {
        // 禁用的控件不响应
        if (!enabled || eventID == enUIEventID.None)
        {
            return;
        }
        UIEvent uiEvent = new UIEvent();
        uiEvent.srcWidget = gameObject;
        uiEvent.pointerEventData = eventData;
        uiEvent.eventParams = par;
        Singleton<UIEventManager>.GetInstance().DispatchUIEvent(eventID, uiEvent);
    }
}
