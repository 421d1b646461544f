/*
 * Contract for a dynamic JSON value that acts as an array through IList, as an object through
 * IOrderedDictionary, or as a scalar. The Is properties and GetJsonType report which kind it
 * holds, and the typed getters and setters read or replace that scalar. ToJson renders the value
 * either as a string or into a supplied JsonWriter.
 */
using LitJson;
using System.Collections;
using System.Collections.Specialized;

namespace C_LitJson
{
    public interface IJsonWrapper : IList, IOrderedDictionary,
                                    IEnumerable, ICollection, IDictionary
    {
        bool IsArray { get; }
        bool IsBoolean { get; }
        bool IsDouble { get; }
        bool IsInt { get; }
        bool IsLong { get; }
        bool IsObject { get; }
        bool IsString { get; }

        bool GetBoolean();
        double GetDouble();
        int GetInt();
        JsonType GetJsonType();
        long GetLong();
        string GetString();

        void SetBoolean(bool val);
        void SetDouble(double val);
        void SetInt(int val);
        void SetJsonType(JsonType type);
        void SetLong(long val);
        void SetString(string val);

        string ToJson();
        void ToJson(JsonWriter writer);
    }
}
