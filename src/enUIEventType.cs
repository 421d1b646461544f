/// <summary>
/// UIEventScript 上可绑定的指针事件类型
/// </summary>
public enum enUIEventType
{
    Click,
    DragStart,
    Drag,
    DragEnd,
    Enter,
}
