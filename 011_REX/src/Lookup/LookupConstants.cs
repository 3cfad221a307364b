/*
 * Three lookup modes numbered 0 to 2.
 */
namespace Lookup
{
    internal static class LookupConstants
    {
        public enum LookupMode
        {
            Primary = 0,
            Secondary = 1,
            Tertiary = 2
        }
    }
}
