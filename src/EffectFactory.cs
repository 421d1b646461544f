/*
 * Lazily loads and caches the effect config JSON text; an empty result is fetched again on the
 * next read.
 */
using C_Framework;

public class EffectFactory
{
    private static string m_strEffectConfig = string.Empty;

    public static string EffectConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_strEffectConfig))
            {
                m_strEffectConfig = C_Json.GetJsonPathString("Entity/Character/EffectConfig/EffectConfig");
            }
            return m_strEffectConfig;
        }
    }
}
