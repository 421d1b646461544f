/*
 * Every table is a static DatabinTable, so all callers share the tables. The tables are built when
 * the class is first touched, but each file is read only when its table is first queried. The
 * chapter maps of the two stories are built on first request by LoadChapterMap, which probes
 * chapters 1 through ChapterCount and keeps only those that have rows. The red-hat map is reached
 * through the instance method GetRed and the hare-and-tortoise map through a static property. Both
 * maps sit in private static fields that are assigned only while still null, so they are built
 * once.
 */
using System.Collections.Generic;
using TableProto;

/// <summary>
/// The game's protobuf tables, one DatabinTable per TableProto contract (file
/// Resources/DataTable/&lt;contract&gt;_ARRAY.bytes). A table reads its file on first use. The per-chapter
/// sprite tables of the red-hat and hare-and-tortoise stories come from the red_chapterN_info /
/// haretortoise_chapterN_info files, which share sprite_info's fields; a chapter without rows is left out.
/// </summary>
public class GameDataMgr : Singleton<GameDataMgr>
{
    /// <summary>
    /// This is the upper bound of the chapter probe; chapters above it are never looked for, even
    /// if their files exist.
    /// </summary>
    private const int ChapterCount = 11;

    public static DatabinTable<actor_info_ARRAY, actor_info> actorDatabin = new DatabinTable<actor_info_ARRAY, actor_info>("actor_info_ARRAY");
    public static DatabinTable<action_info_ARRAY, action_info> actionDatabin = new DatabinTable<action_info_ARRAY, action_info>("action_info_ARRAY");
    public static DatabinTable<actionSound_info_ARRAY, actionSound_info> actionSoundDatabin = new DatabinTable<actionSound_info_ARRAY, actionSound_info>("actionSound_info_ARRAY");

    // 家庭安全
    public static DatabinTable<chapter_info_ARRAY, chapter_info> chapterInfoDatabin = new DatabinTable<chapter_info_ARRAY, chapter_info>("chapter_info_ARRAY");
    public static DatabinTable<sprite_info_ARRAY, sprite_info> spriteInfoDatabin = new DatabinTable<sprite_info_ARRAY, sprite_info>("sprite_info_ARRAY");
    public static DatabinTable<sound_info_ARRAY, sound_info> soundInfoDatabin = new DatabinTable<sound_info_ARRAY, sound_info>("sound_info_ARRAY");

    // 小红帽
    public static DatabinTable<red_info_ARRAY, red_info> redInfoDatabin = new DatabinTable<red_info_ARRAY, red_info>("red_info_ARRAY");
    public static DatabinTable<red_sound_info_ARRAY, red_sound_info> redSoundInfoDatabin = new DatabinTable<red_sound_info_ARRAY, red_sound_info>("red_sound_info_ARRAY");

    // 龟兔赛跑
    public static DatabinTable<haretortoise_sound_info_ARRAY, haretortoise_sound_info> haretortoiseSoundDatabin = new DatabinTable<haretortoise_sound_info_ARRAY, haretortoise_sound_info>("haretortoise_sound_info_ARRAY");
    public static DatabinTable<haretortoise_material_info_ARRAY, haretortoise_material_info> haretortoiseMaterialDatabin = new DatabinTable<haretortoise_material_info_ARRAY, haretortoise_material_info>("haretortoise_material_info_ARRAY");

    private static Dictionary<int, DatabinTable<sprite_info_ARRAY, sprite_info>> m_haretortoiseChapterMap;
    private static Dictionary<int, DatabinTable<sprite_info_ARRAY, sprite_info>> m_redChapterMap;

    public static Dictionary<int, DatabinTable<sprite_info_ARRAY, sprite_info>> haretortoiseChapterMapDatabin
    {
        get
        {
            if (m_haretortoiseChapterMap == null)
                m_haretortoiseChapterMap = LoadChapterMap("haretortoise_chapter{0}_info_ARRAY");
            return m_haretortoiseChapterMap;
        }
    }

    /// <summary>
    /// 小红帽章节的精灵表，没有该章节时返回null
    /// </summary>
    public DatabinTable<sprite_info_ARRAY, sprite_info> GetRed(int chapterId)
    {
        if (m_redChapterMap == null)
            m_redChapterMap = LoadChapterMap("red_chapter{0}_info_ARRAY");

        DatabinTable<sprite_info_ARRAY, sprite_info> table;
        // An unknown chapter id, such as 0 or 12, leaves table null.
        m_redChapterMap.TryGetValue(chapterId, out table);
        return table;
    }

    private static Dictionary<int, DatabinTable<sprite_info_ARRAY, sprite_info>> LoadChapterMap(string nameFormat)
    {
        var map = new Dictionary<int, DatabinTable<sprite_info_ARRAY, sprite_info>>();
        // Probing reads each file at once, because count forces the table to load. A chapter whose
        // file is missing or has no rows gives count 0 and is skipped, so the map's keys can have
        // gaps.
        for (int i = 1; i <= ChapterCount; i++)
        {
            var table = new DatabinTable<sprite_info_ARRAY, sprite_info>(string.Format(nameFormat, i));
            if (table.count > 0)
                map.Add(i, table);
        }
        return map;
    }
}
