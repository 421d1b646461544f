/*
 * Token kinds for JSON streams: structure markers, property names and scalar values, plus None.
 */
namespace C_LitJson
{
    public enum JsonToken
    {
        None,

        ObjectStart,
        PropertyName,
        ObjectEnd,
        ArrayStart,
        ArrayEnd,

        Int,
        Long,
        Double,

        String,
        Boolean,
        Null
    }
}
