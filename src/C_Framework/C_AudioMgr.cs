using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// 音效管理: plays clips from Resources "Audio/" by name. Sources registered as sound channels
    /// take the stored sound settings.
    /// </summary>
    public class C_AudioMgr : C_MonoSingleton<C_AudioMgr>
    {
        private List<AudioSource> m_SoundAudioSourceList = new List<AudioSource>();

        public void AddSoundAudioSource(AudioSource audioSource)
        {
            if (!m_SoundAudioSourceList.Contains(audioSource))
            {
                m_SoundAudioSourceList.Add(audioSource);
            }
            audioSource.volume = PlayerPrefs.GetInt(PlayerPrefsData.GAME_SOUND_EANBLED, 1) == 1 ? PlayerPrefs.GetFloat(PlayerPrefsData.GAME_SOUND_VOLUME, 1f) : 0f;
        }

        /// <summary>
        /// Loaded at once, so the source is playing when this returns; callers wait for isPlaying to
        /// drop.
        /// </summary>
        public void PlayClip(AudioSource audioSource, string clipName)
        {
            audioSource.clip = Resources.Load<AudioClip>(LocalPath.AudioPath + clipName);
            audioSource.Play();
        }
    }
}
