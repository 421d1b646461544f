/*
 * Lazily loads and caches the prop config JSON text, retrying while the cached value is empty.
 */
using C_Framework;

public class PropFactory
{
    private static string m_strPropConfig = string.Empty;

    public static string PropConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_strPropConfig))
            {
                m_strPropConfig = C_Json.GetJsonPathString("Entity/Character/PropConfig/PropConfig");
            }
            return m_strPropConfig;
        }
    }

}
