/*
 * Joins audio clips end to end into one new clip. It reads each clip's float samples, appends them
 * as bytes to a memory stream, and writes the joined buffer into a clip created with the first
 * clip's channel count and frequency.
 */
using System.IO;
using UnityEngine;
using C_Framework;

public class CompoundAudio
{
    [SerializeField]
    private AudioClip[] m_Clip;
    [SerializeField]
    private AudioSource m_Source;

    private void Start()
    {
        
    }
    public static AudioClip Combine(params AudioClip[] clips)
    {
        // Null entries after the first are skipped, but a null first clip, or any mismatch in
        // channels or frequency, makes the result null.
        if (clips == null || clips.Length == 0 || clips[0] == null) { return null; }
        int channels = clips[0].channels;
        int freq = clips[0].frequency;
        //检查参数
        for (int i = 0; i < clips.Length; i++)
        {
            if (clips[i] != null && (clips[i].channels != channels || clips[i].frequency != freq))
            {
                //音频的声道和频率不一致的话，无法合并。退出。
                return null;
            }
        }
        using (MemoryStream memoryStream = new MemoryStream())
        {
            for (int i = 0; i < clips.Length; i++)
            {
                if (clips[i] == null) { continue; }

                clips[i].LoadAudioData();

                byte[] bytes = GetAudioData(clips[i]);

                memoryStream.Write(bytes, 0, bytes.Length);
            }
            byte[] data = memoryStream.ToArray();
            // The length is samples per channel. Two stereo clips of 1000 frames give 4000 floats,
            // or 16000 bytes, and 16000/4/2 = 2000.
            AudioClip compoundAudioClip = AudioClip.Create("Combine", data.Length / 4 / channels, channels, freq, false);
            SetAudioData(compoundAudioClip, data);
            return compoundAudioClip;
        }
    }
    public static byte[] GetAudioData(AudioClip clip)
    {
        // Samples are interleaved, so the buffer holds samples times channels floats, 4 bytes
        // each.
        float[] dataFloats = new float[clip.samples * clip.channels];
        clip.GetData(dataFloats, 0);
        byte[] bytesData = new byte[dataFloats.Length * 4];
        System.Buffer.BlockCopy(dataFloats, 0, bytesData, 0, bytesData.Length);
        return bytesData;
    }
    public static void SetAudioData(AudioClip clip, byte[] bytes)
    {
        float[] dataFloats = new float[bytes.Length / 4];
        System.Buffer.BlockCopy(bytes, 0, dataFloats, 0, bytes.Length);
        clip.SetData(dataFloats, 0);
    }
}
