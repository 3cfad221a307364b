using System;

namespace REX.Common
{
    /// <summary>
    /// Encodes a block of bytes as Base64 characters.
    /// </summary>
    public class Base64Encoder
    {
        private readonly byte[] source;

        public Base64Encoder(byte[] input)
        {
            source = input ?? new byte[0];
        }

        public char[] GetEncoded()
        {
            char[] output = new char[(source.Length + 2) / 3 * 4];
            int length = Convert.ToBase64CharArray(source, 0, source.Length, output, 0);
            if (length != output.Length)
                Array.Resize(ref output, length);
            return output;
        }
    }
}
