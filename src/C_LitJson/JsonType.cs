/*
 * Kinds of JSON value: object, array, five scalar types, or None.
 */
namespace C_LitJson
{
    public enum JsonType
    {
        None,

        Object,
        Array,
        String,
        Int,
        Long,
        Double,
        Boolean
    }
}
