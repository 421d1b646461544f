/*
 * Sound row ids for red-hat chapters three and four, held as int constants; ids 95 to 97 have no
 * name here.
 */
namespace RedHat
{
    /// <summary>
    /// 小红帽第三、四章的音效 ID（red_sound_info 表的行）。
    /// </summary>
    public static class SE_ID
    {
        // 取值为选定的行号，落在第二章（90-93）与第五章（107 起）之间
        public const int SE_Chapter3Scene_Bg = 94;
        public const int SE_Chapter4Scene_BGSound = 98;
        public const int SE_Chapter4Scene_Talk1 = 99;
        public const int SE_Chapter4Scene_Talk2 = 100;
        public const int SE_Pulley = 101;
        public const int SE_Stairs = 102;
        public const int SE_Shuitong = 103;
        public const int SE_Qidian = 104;
        public const int SE_Common_Success = 105;
    }
}
