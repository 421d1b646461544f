/*
 * Lazily loads and caches the character config JSON text; if loading yields an empty string, it is
 * retried each time the property is read.
 */
using C_Framework;
using UnityEngine;

public class EntityFactory
{
    private static string m_strCharacterConfig = string.Empty;

    public static string CharacterConfig
    {
        get
        {
            if (string.IsNullOrEmpty(m_strCharacterConfig))
            {
                m_strCharacterConfig = C_Json.GetJsonPathString("Entity/Character/CharacterConfig/CharacterConfig");
            }
            return m_strCharacterConfig;
        }
    }
}
