/*
 * Integer event codes for the home-safety start screen, held as constants rather than enum
 * members.
 */
namespace Framework.Data
{
    /// <summary>
    /// 家居安全开始界面的使用事件码。
    /// </summary>
    public static class enEventDefine
    {
        // 选定值，填在家居安全 2100-2111 里未用的号上
        public const int OpenHomeSafeMainUI = 2101;
        public const int StartHomeSafe = 2103;
        public const int BackHomeSafeAppStore = 2104;
    }
}
