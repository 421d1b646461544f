/*
 * Lazily loads and caches the safety-home config JSON text; the load is repeated on each read
 * while the cached value is empty.
 */
using C_Framework;
using UnityEngine;

public class SafetyHomeFactory
{
    private static string m_SafetyHomeConfig = string.Empty;
    public static string SafetyHomeConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_SafetyHomeConfig))
            {
                m_SafetyHomeConfig = C_Json.GetJsonPathString("Entity/Character/SafetyHomeConfig/SafetyHomeConfig");
            }
            return m_SafetyHomeConfig;
        }
        
    }

}
