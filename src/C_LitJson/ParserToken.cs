namespace C_LitJson
{
    /// <summary>
    /// Parser tokens start at 65536, above every UInt16 char code, so one char can stand as its own
    /// token.
    /// </summary>
    internal enum ParserToken
    {
        // Parser Stack-only token
        None = System.UInt16.MaxValue + 1,

        // Actual token
        Number,
        True,
        False,
        Null,
        CharSeq,
        // Single char
        Char,
        Text,
        Object,
        ObjectPrime,
        Pair,
        PairRest,
        Array,
        ArrayPrime,
        Value,
        ValueRest,
        String,
        // End of input
        End,

        // The empty rule
        Epsilon
    }
}
