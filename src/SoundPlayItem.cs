/*
 * Wraps one AudioSource to play a clip either at once or after a delay in seconds. The delay
 * counts down only while the owner calls Update every frame. An item counts as playing while it
 * waits out its delay, so a pool will not hand it out again. Stop cancels both the wait and the
 * playback and disables the source.
 */
using UnityEngine;

/// <summary>
/// 一路音效播放条目：包着一个 AudioSource，延时播放靠每帧 Update 推进。
/// </summary>
public class SoundPlayItem
{
    public string currentPlaySoundName;

    private AudioSource m_source;
    private float m_delay;
    private bool m_waiting;

    public SoundPlayItem(AudioSource source)
    {
        m_source = source;
    }

    public bool IsPlaying()
    {
        return m_waiting || (m_source.enabled && m_source.isPlaying);
    }

    public void PlaySound(AudioClip clip, bool isLoop, float volume, float delay)
    {
        currentPlaySoundName = (clip == null) ? null : clip.name;
        m_source.clip = clip;
        m_source.loop = isLoop;
        m_source.volume = volume;
        m_source.enabled = true;
        m_delay = delay;
        m_waiting = delay > 0;
        if (!m_waiting)
        {
            m_source.Play();
        }
    }

    //按类别和名字加载：Resources 下 soundType/soundName
    public void PlaySound(string soundType, string soundName, bool isLoop, float volume, float delay)
    {
        PlaySound(Resources.Load<AudioClip>(soundType + "/" + soundName), isLoop, volume, delay);
        // Set after the inner call so the name is the requested one, even when the load fails and
        // the clip is null.
        currentPlaySoundName = soundName;
    }

    public void Stop()
    {
        m_waiting = false;
        m_source.Stop();
        m_source.enabled = false;
        currentPlaySoundName = null;
    }

    public void Update()
    {
        if (!m_waiting)
        {
            return;
        }

        m_delay -= Time.deltaTime;
        if (m_delay <= 0)
        {
            m_waiting = false;
            m_source.Play();
        }
    }
}
