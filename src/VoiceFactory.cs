/*
 * Lazily loads and caches the voice config index that GetVoiceConfig searches by id, reloading it
 * while it is empty.
 */
using C_Framework;
using UnityEngine;

public class VoiceFactory
{
    private static string m_strVoiceConfig = string.Empty;

    public static string VoiceConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_strVoiceConfig))
            {
                m_strVoiceConfig = C_Json.GetJsonPathString("Entity/Character/VoiceConfig/VoiceConfig");
            }
            return m_strVoiceConfig;
        }
    }
   
}
