/*
 * Password-keyed encoding and decoding of save data, from a string or bytes, returning a string.
 */
using System;

namespace C_Framework
{
    public interface C_ISaveEncoder
    {
        string Encode(string input, string password);
        String Encode(Byte[] input, string password);
        string Decode(string input, string password);
        String Decode(Byte[] input, string password);
    }
}
