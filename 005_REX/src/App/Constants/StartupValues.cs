/*
 * Groups fixed string values as compile-time constants for other code.
 */
using Microsoft.Win32;

namespace App.Constants
{
    internal static class  StartupValues
    {
        public const string Placeholder = "";
        /// <summary>
        /// As consts, these values are inlined into callers when compiled.
        /// </summary>
        public const string FirstCode = "2010";
        public const string SecondCode = "RCad1";
        public const string ThirdCode = "18";
                
    }
}
