using Checksum;
using System.Globalization;
using System.Reflection;

namespace Licensing
{
    internal class LicenseAccess
    {
        /// <summary>
        /// Applies the access code only for "SDK" or "RobotSI" callers whose key string matches
        /// exactly. Otherwise nothing happens.
        /// </summary>
        public static void ApplyIfAuthorized(string a, string b, object c)
        {
            if (a == "SDK" || a == "RobotSI")
            {
                if (b == "YOUR-CALLER-KEY-GUID")
                {
                    ApplyAccessCode(c);
                }
            }
        }

        /// <summary>
        /// Late-bound handshake with the object: it fills a number and a string, and a checksum of
        /// those two values is sent back.
        /// </summary>
        public static void ApplyAccessCode(object a)
        {
            int num = 0;
            string text = "";
            object[] array = new object[2] { num, text };
            ParameterModifier parameterModifier = new ParameterModifier(2);
            // Both arguments are marked by-ref so that InvokeMember writes the returned values
            // back into the array.
            parameterModifier[0] = true;
            parameterModifier[1] = true;
            object[] args;
            a.GetType().InvokeMember("GetAccessCode", BindingFlags.InvokeMethod, null, a, array, new ParameterModifier[1] { parameterModifier }, (CultureInfo)null, (string[])null);
            // The values are read from the array, not from num and text, which were only copied
            // into it.
            string arg = new DigitChecksum().ComputeChecksum((int)array[0], (string)array[1]);
            object[] array2 = new object[1] { arg };
            args = array2;
            a.GetType().InvokeMember("SetAccessCode", BindingFlags.InvokeMethod, null, a, args);
        }
    }
}
