/*
 * Lazily loads and caches the animation config JSON text; an empty result is reloaded on the next
 * access.
 */
using C_Framework;

public class AnimationFactory
{
    private static string m_strAnimationConfig = string.Empty;

    public static string AnimationConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_strAnimationConfig))
            {
                m_strAnimationConfig = C_Json.GetJsonPathString("Entity/Character/AnimationConfig/AnimationConfig");
            }
            return m_strAnimationConfig;
        }
    }
}
