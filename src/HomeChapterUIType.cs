/// <summary>
/// 家庭安全章节界面类型
/// </summary>
public enum HomeChapterUIType
{
    ChapterMain,
}
