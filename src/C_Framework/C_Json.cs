using LitJson;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// JSON helpers over LitJson. A one-key lookup gives an empty string (or a null node) when the key
    /// is absent, and a numeric key also indexes an array ("0", "1"...). The two-key lookup throws when
    /// a key is absent, and every lookup on a null node throws, so callers' catch blocks see the fault.
    /// </summary>
    public static class C_Json
    {
        /// <summary>
        /// Text of the Resources text asset at path (no extension); empty when there is none.
        /// </summary>
        public static string GetJsonPathString(string path)
        {
            TextAsset textAsset = Resources.Load<TextAsset>(path);
            return textAsset != null ? textAsset.text : string.Empty;
        }

        public static string GetJsonKeyString(string json, string key)
        {
            if (string.IsNullOrEmpty(json))
            {
                return string.Empty;
            }
            return GetJsonKeyString(JsonMapper.ToObject(json), key);
        }

        public static string GetJsonKeyString(JsonData data, string key)
        {
            return NodeToString(GetNode(data, key));
        }

        public static string GetJsonKeyString(JsonData data, string key1, string key2)
        {
            return NodeToString(data[key1][key2]);
        }

        /// <summary>
        /// 0 when the key is absent or not a whole number.
        /// </summary>
        public static int GetJsonKeyInt(JsonData data, string key)
        {
            int value;
            int.TryParse(GetJsonKeyString(data, key), out value);
            return value;
        }

        public static JsonData GetJsonKeyJsonData(string json, string key)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            return GetNode(JsonMapper.ToObject(json), key);
        }

        public static JsonData GetJsonKeyJsonData(JsonData data, string key)
        {
            return GetNode(data, key);
        }

        private static JsonData GetNode(JsonData data, string key)
        {
            if (data.IsArray)
            {
                int index;
                return int.TryParse(key, out index) && index >= 0 && index < data.Count ? data[index] : null;
            }
            return data.IsObject && data.ContainsKey(key) ? data[key] : null;
        }

        private static string NodeToString(JsonData node)
        {
            return node != null ? node.ToString() : string.Empty;
        }
    }
}
