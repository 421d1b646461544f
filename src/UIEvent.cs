using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 派发给 UI 事件监听者的事件。代码派发的事件没有 srcWidget 和 pointerEventData。
/// </summary>
public class UIEvent
{
    public GameObject srcWidget;
    public PointerEventData pointerEventData;
    public stUIEventParams eventParams;
}
