using System;

internal class TextCodec
{
    private static bool state;

    private static bool firstFlag = false;

    private static bool secondFlag = false;

    private static bool thirdFlag = false;

    internal static void SetEnabled(bool a)
    {
    }

    internal static string InvertCharCodes(string a)
    {
        string b = "";
        int num;
        for (num = 0; num < a.Length; num++)
        {
            // The cast to byte keeps only the low 8 bits, so 'A' (65) becomes 190, and applying
            // this twice restores characters below 256.
            b += (char)(byte.MaxValue - (byte)a[num]);
        }

        return b;
    }

    internal static string DecodeBase64(string a)
    {
        byte[] b = Convert.FromBase64String(a);
        // Unicode here is UTF-16 little-endian, and bad Base64 input throws a FormatException.
        string str = System.Text.Encoding.Unicode.GetString(b, 0, b.Length);
        return str;
    }

    internal static int GetZeroValue()
    {
        return 0;
    }

    internal static object GetNullObject()
    {
        return null;
    }

    internal static void DoNothing()
    {
    }
}
