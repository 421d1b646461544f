/*
 * Delegates that write a value to a LitJson JsonWriter; the untyped form is internal and the typed
 * form is public.
 */
using LitJson;
namespace C_LitJson
{
    internal delegate void ExporterFunc(object obj, JsonWriter writer);
    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
}
