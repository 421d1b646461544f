using System.Collections;
using LitJson;

/// <summary>
/// JsonData.Contains(key): whether a JSON object holds the key (the LitJson package keeps this member private).
/// </summary>
public static class JsonDataExtension
{
    public static bool Contains(this JsonData data, string key)
    {
        return ((IDictionary)data).Contains(key);
    }
}
