/// <summary>
/// 大厅进入各玩法的使用事件码。
/// </summary>
public static class enUseEventID
{
    // 选定值，填在大厅 10xx 里未用的号上
    public const int HOMESAFE = 1040;
    public const int RED_Hat = 1041;
    public const int PARENT_Root = 1042;
}
