using System.Collections.Generic;
using LitJson;

namespace C_Framework
{
    /// <summary>
    /// 多语言: the table is the JSON object (key to text) in Resources "Localization/Localization",
    /// read on first use. A key not in the table is returned unchanged, so plain text and server codes
    /// pass through. Texts may hold {0} for string.Format.
    /// </summary>
    public static class C_Localization
    {
        private const string LocalizationPath = "Localization/Localization";

        private static Dictionary<string, string> m_LocalizationDict;

        public static string GetLocalization(string key)
        {
            if (m_LocalizationDict == null)
            {
                string json = C_Json.GetJsonPathString(LocalizationPath);
                m_LocalizationDict = string.IsNullOrEmpty(json) ? new Dictionary<string, string>() : JsonMapper.ToObject<Dictionary<string, string>>(json);
            }
            string value;
            if (key != null && m_LocalizationDict.TryGetValue(key, out value))
            {
                return value;
            }
            return key;
        }
    }
}
