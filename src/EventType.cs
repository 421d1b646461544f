/// <summary>
/// 物体事件类型（sprite_info.event_type）与章节界面的使用事件码。
/// </summary>
public enum EventType
{
    ClickObj = 1,
    MubiaoObj = 3,

    // 使用事件码为选定值，接在家居安全的 2100-2111 之后
    CHARTER_MENU_CLICK = 2112,
    /// <summary>
    /// Each member below is one more than the one above it: CHARTER_GOBACK_CLICK is 2113, ONE2TWO
    /// is 2114, and so on up to ELEVEN2TEN at 2133.
    /// </summary>
    CHARTER_GOBACK_CLICK,
    ONE2TWO,
    TWO2ONE,
    TWO2THREE,
    THREE2TWO,
    THREE2FOUR,
    FOUR2THREE,
    FOUR2FIVE,
    FIVE2FOUR,
    FIVE2SIX,
    SIX2FIVE,
    SIX2SEVEN,
    SEVEN2SIX,
    SEVEN2EIGHT,
    EIGHT2SEVEN,
    EIGHT2NINE,
    NINE2EIGHT,
    NINE2TEN,
    TEN2NINE,
    TEN2ELEVEN,
    ELEVEN2TEN,
}
