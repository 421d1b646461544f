/// <summary>
/// 大厅点击角色时播放的动作 ID（action_info 表的行）。
/// </summary>
public enum XiaoDuoActionId
{
    // 选定的非 0 行号（0 表示不换动作），避开代码里直接用的 7、10、50、51、70
    DoDo01 = 20,
    DoDo02 = 21,
    DoDo03 = 22,
    Hand01 = 23,
    Hand02 = 24,
    LeftEar = 25,
    LeftFoot = 26,
    RadishEnergyState = 27,
    Shutup = 28,
    TrousersPocket01 = 29,
    TrousersPocket02 = 30,
}
