/*
 * None is 0 and every other preference takes its own bit, so Compact | Debug gives 9.
 */
namespace Preferences
{
    internal enum Preference
    {
        None = 0,
        Compact = 1,
        Detailed = 2,
        Verbose = 4,
        Debug = 8,
        Trace = 16,
        Hidden = 32,
    }
}
