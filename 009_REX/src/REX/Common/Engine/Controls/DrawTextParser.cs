using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Only for programmers modification
    /// Statyczna klasa zwracająca długość ciągu znaków
    /// </summary>
    /// <remarks>
    /// Belonging to Graphic Library for Method REXDrawingControl2D
    /// </remarks>
    public static class DrawTextParser
    {
        /// <summary>
        /// Zwraca ekranową długość tekstu
        /// </summary>
        /// <param name="in_Text"></param>
        /// <param name="in_c"></param>
        /// <param name="in_Font"></param>
        /// <returns></returns>
        public static int GetTextLength(string in_Text, Control in_c, Font in_Font)
        {
            // This needs a control whose handle already exists or can be created. The Graphics
            // object is not disposed, and sf is never used, so the default format with padding is
            // measured.
            Graphics g = Graphics.FromHwnd(in_c.Handle);
            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
            SizeF size = g.MeasureString(in_Text, in_Font);
            return (int)(Math.Ceiling(size.Width));
        }
        /// <summary>
        /// Zwraca przybliżoną ekranową długość tekstu
        /// </summary>
        /// <param name="in_Text"></param>
        /// <param name="in_TxtHeight"></param>
        /// <returns></returns>
        public static int GetTextLengthApproximate(string in_Text, int in_TxtHeight)
        {
            // This is an estimate without a Graphics object. Most characters count as a full text
            // height, punctuation as 0.3 and a space as 0.2. Example: "a, b" at height 10 gives
            // 10+3+2+10 = 25.
            Char[] carray = in_Text.ToCharArray();
            Double totalLen = 0;
            foreach (Char sign in carray)
                totalLen += GetCharLength(sign, in_TxtHeight);
            return Convert.ToInt32(Math.Ceiling(totalLen));
        }
        /// <summary>
        /// Zwraca ekranową długość znaku
        /// </summary>
        /// <param name="in_Sign"></param>
        /// <param name="in_TxtHeight"></param>
        /// <returns></returns>
        public static double GetCharLength(Char in_Sign, int in_TxtHeight)
        {
            switch (in_Sign)
                {
                    case ',':case '.':
                    case '{':case '}':
                    case '[':case ']':
                    case ':':case ';':
                    case '|':case '"':
                        return (0.3 * in_TxtHeight);
                    case ' ':
                        return (0.2 * in_TxtHeight);
                    default:
                        return ((double)in_TxtHeight);
                }
        }
    }
}
