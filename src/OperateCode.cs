/// <summary>
/// 大厅场景点击的使用事件码。
/// </summary>
public enum OperateCode
{
    // 选定值，避开代码里直接写的 1012、1015、1017、1029-1039、1044
    TuiJinQi = 1001,
    RadishEnergyStateClick = 1002,
    RadishGrowUpClick = 1003,
    RadishClick = 1004,
    YuHangYuanOn = 1005,
    GearClick = 1006,
    TianKongHeClick = 1007,
    PingMuClick = 1008,
    AnNiu00 = 1009,
    RedControl = 1010,
    Lamp = 1011,
    CenterClick = 1013,
    RobotLuoObo = 1014,
    TeleScope = 1016,
    LeftEar = 1018,
    RightEar = 1019,
    Hair = 1020,
    LeftHand = 1021,
    RightHand = 1022,
    LeftFoot = 1023,
    RightFoot = 1024,
    Shutup = 1025,
    /// <summary>
    /// Every member has an explicit value, so reordering lines changes no code; a member added
    /// after Pocket without a value would become 1027.
    /// </summary>
    Pocket = 1026,
}
