/*
 * Keeps a fixed pool of twelve looping audio sources, each wrapped in a SoundPlayItem that is
 * ticked every frame. Playing a sound first stops the first item found playing, then hands the
 * sound to the first item not playing. If no item is free, the sound is dropped. Stopping by name
 * affects only the first matching item.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 场景音效播放器
/// </summary>
public class SoundOther : MonoBehaviour
{
    /// <summary>
    /// 声音源个数
    /// </summary>
    private int sourceCount = 12;

    /// <summary>
    /// 音效队列
    /// </summary>
    private List<SoundPlayItem> soundPlayItems = new List<SoundPlayItem>();

    void Start()
    {
        // The pool size is fixed here at Start; PlaySound never adds sources.
        for (int i = 0; i < sourceCount; i++)
        {
            AudioSource audioSource = this.gameObject.AddComponent<AudioSource>();
            //设置声音大小
            audioSource.volume = SoundManager.AMB_VOLUME;
            audioSource.enabled = false;
            //循环播放
            audioSource.loop = true;
            //实例化一个音效播放条目类并初始化音效播放器
            SoundPlayItem item = new SoundPlayItem(audioSource);
            //将播放条目放入队列中
            soundPlayItems.Add(item);
        }
    }

    void Update()
    {
        //刷新队列中的每个音效条目
        for (int i = 0; i < soundPlayItems.Count; i++)
            soundPlayItems[i].Update();
    }

    /// <summary>
    /// 播放音效条目（一次性播放）
    /// </summary>
    public void PlaySound(AudioClip clip, float volume = 1, bool isLoop = false)
    {
        //先停止正在播放的一次性音效条目
        Stop();
        //Audio可用声道
        for (int i = 0; i < soundPlayItems.Count; i++)
        {
            //该声道如果没有声音正在播放
            if (!soundPlayItems[i].IsPlaying())
            {
                //该声道播放该音效
                soundPlayItems[i].PlaySound(clip, isLoop, volume, 0);
                // Only the first item reporting idle takes the clip; if none does, the call plays
                // nothing.
                break;
            }
        }
    }

    /// <summary>
    /// Same pooling as the clip overload, but the sound is named by type and name and passed to the
    /// item to resolve.
    /// </summary>
    public void PlaySound(string soundType, string soundName, float volume = 1, bool isLoop = false)
    {
        this.Stop();
        for (int i = 0; i < this.soundPlayItems.Count; i++)
        {
            if (!this.soundPlayItems[i].IsPlaying())
            {
                this.soundPlayItems[i].PlaySound(soundType, soundName, isLoop, volume, 0f);
                return;
            }
        }
    }

    /// <summary>
    /// 停止正在播放的一次性音效条目
    /// </summary>
    public void Stop()
    {
        //一次性音效条目队列中
        for (int i = 0; i < soundPlayItems.Count; i++)
        {
            //如果Audio在播放中
            if (soundPlayItems[i].IsPlaying())
            {
                //将音效停止
                soundPlayItems[i].Stop();
                // Stops at most one item, the lowest-indexed one playing, so other playing items
                // continue.
                break;
            }
        }
    }

    /// <summary>
    /// 停止正在播放的指定音效
    /// </summary>
    /// <param name="soundName">音效名</param>
    public void Stop(string soundName)
    {
        //一次性音效条目队列中
        for (int i = 0; i < soundPlayItems.Count; i++)
        {
            if (soundPlayItems[i].currentPlaySoundName == soundName)
            {
                //将音效停止
                soundPlayItems[i].Stop();
                // With duplicate names, only the first match is stopped.
                break;
            }
        }
    }

    /// <summary>
    /// Stops the first playing item, then empties and releases the pool.
    /// </summary>
    private void OnDestroy()
    {
        this.Stop();
        this.soundPlayItems.Clear();
        this.soundPlayItems = null;
    }
}
