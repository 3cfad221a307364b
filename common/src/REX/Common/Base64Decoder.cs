using System;

namespace REX.Common
{
    /// <summary>
    /// Decodes Base64 characters back into the bytes they encode.
    /// </summary>
    public class Base64Decoder
    {
        private readonly char[] source;

        public Base64Decoder(char[] input)
        {
            source = input ?? new char[0];
        }

        public byte[] GetDecoded()
        {
            return Convert.FromBase64CharArray(source, 0, source.Length);
        }
    }
}
