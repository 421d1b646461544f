/*
 * Plays sound effects looked up by ID in three tables (home safety, red hat, lobby), plus one
 * background music track. All sounds play on AudioSources attached to one GameObject that survives
 * scene loads. Init runs once through Singleton and creates that object and the BGM source. Each
 * effect call looks up its row, joins path and name, and loads the clip through a cache that
 * playing and length queries share. Effect sources are pooled: an idle one is reused, otherwise a
 * new one is added. UnLoadAllSound stops everything, detaches the clips and empties the cache.
 */
using System.Collections.Generic;
using TableProto;
using UnityEngine;

/// <summary>
/// 音效管理：按音效表的 ID 播放家居安全、小红帽、大厅的音效，另有一路背景音乐。
/// 音效文件为 Resources 下的 表里 path + name，背景音乐为 SoundType.BGM + "/" + name。
/// </summary>
public class SoundManager : Singleton<SoundManager>
{
    //场景环境音音量
    public static float AMB_VOLUME = 0.5f;

    private GameObject m_root;
    private AudioSource m_bgmSource;
    private List<AudioSource> m_seSources = new List<AudioSource>();
    /// <summary>
    /// Cache keyed by Resources path. A failed load is stored as null too, so a missing file is not
    /// looked up again until UnLoadAllSound clears the cache.
    /// </summary>
    private Dictionary<string, AudioClip> m_clips = new Dictionary<string, AudioClip>();

    public override void Init()
    {
        base.Init();

        m_root = new GameObject("SoundManager");
        Object.DontDestroyOnLoad(m_root);
        m_bgmSource = m_root.AddComponent<AudioSource>();
    }

    //家居安全音效
    public void PlaySE(int id)
    {
        sound_info info = GameDataMgr.soundInfoDatabin.GetDataByKey(id);
        if (info != null)
        {
            // The path is plain concatenation, so the table's path must end with its own
            // separator, e.g. path "SE/" and name "door" give "SE/door".
            PlayClip(info.path + info.name);
        }
    }

    //小红帽音效
    public void PlayRedHatSE(int id)
    {
        red_sound_info info = GameDataMgr.redSoundInfoDatabin.GetDataByKey(id);
        if (info != null)
        {
            PlayClip(info.path + info.name);
        }
    }

    //大厅（角色动作）音效
    public void PlayLobbySE(int id)
    {
        actionSound_info info = GameDataMgr.actionSoundDatabin.GetDataByKey(id);
        if (info != null)
        {
            PlayClip(info.path + info.name);
        }
    }

    //音效时长（秒），找不到为 0
    public float GetLength(int id)
    {
        sound_info info = GameDataMgr.soundInfoDatabin.GetDataByKey(id);
        // Reading a length loads the clip, so asking for a length also fills the cache.
        return (info == null) ? 0f : GetClipLength(info.path + info.name);
    }

    public float GetRedHatLength(int id)
    {
        red_sound_info info = GameDataMgr.redSoundInfoDatabin.GetDataByKey(id);
        return (info == null) ? 0f : GetClipLength(info.path + info.name);
    }

    public float GetLobbyLength(int id)
    {
        actionSound_info info = GameDataMgr.actionSoundDatabin.GetDataByKey(id);
        return (info == null) ? 0f : GetClipLength(info.path + info.name);
    }

    public void PlayBGM(string name, bool loop, float volume)
    {
        m_bgmSource.clip = LoadClip(SoundType.BGM + "/" + name);
        m_bgmSource.loop = loop;
        m_bgmSource.volume = volume;
        m_bgmSource.Play();
    }

    //停止背景音乐以外的声音
    public void StopOtherSound()
    {
        for (int i = 0; i < m_seSources.Count; i++)
        {
            m_seSources[i].Stop();
        }
    }

    public void StopBgmSound()
    {
        m_bgmSource.Stop();
    }

    public void StopAllSound()
    {
        StopOtherSound();
        StopBgmSound();
    }

    //切场景前释放所有音效
    public void UnLoadAllSound()
    {
        StopAllSound();
        // Clips are detached from every source before the cache is emptied, so no source still
        // points at a clip the cache has dropped.
        m_bgmSource.clip = null;
        for (int i = 0; i < m_seSources.Count; i++)
        {
            m_seSources[i].clip = null;
        }
        m_clips.Clear();
    }

    private void PlayClip(string path)
    {
        AudioClip clip = LoadClip(path);
        if (clip == null)
        {
            return;
        }

        // 找一路空闲的声源，都在播时再加一路
        AudioSource source = m_seSources.Find(s => !s.isPlaying);
        if (source == null)
        {
            source = m_root.AddComponent<AudioSource>();
            m_seSources.Add(source);
        }
        source.clip = clip;
        source.loop = false;
        source.Play();
    }

    private float GetClipLength(string path)
    {
        AudioClip clip = LoadClip(path);
        return (clip == null) ? 0f : clip.length;
    }

    private AudioClip LoadClip(string path)
    {
        AudioClip clip;
        if (!m_clips.TryGetValue(path, out clip))
        {
            clip = Resources.Load<AudioClip>(path);
            m_clips[path] = clip;
        }
        return clip;
    }
}
