/*
 * Off at 0, which is the default, or On at 1.
 */
namespace Toggles
{
    internal enum Choice
    {
        Off = 0,
        On = 1,
    }
}
