/*
 * Named string constants for an empty value, version labels and a program identifier.
 */
namespace RcadConstants
{
    static class RcadDefaults
    {
        public const string Empty = "";
        public const string Version2010 = "2010";
        public const string RcadProgId = "RCad1";
        public const string Version18 = "18";
    }
}
