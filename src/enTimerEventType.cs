/// <summary>
/// UITimerScript 的计时事件类型
/// </summary>
public enum enTimerEventType
{
    TimeUp,
}
