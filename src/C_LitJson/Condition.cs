/*
 * Internal states naming where in a JSON structure a value may appear.
 */
namespace C_LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
