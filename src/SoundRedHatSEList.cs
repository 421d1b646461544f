/// <summary>
/// 小红帽场景物体的音效 ID（red_sound_info 表的行）。
/// </summary>
public static class SoundRedHatSEList
{
    // 取值为选定的空闲行号：第一章的时钟、第二章的洒水器
    public const int RedHatSE_MysticalClock = 160;
    public const int RedHatSE_Sprinkler = 92;
}
