/*
 * Unused at 0, which is the default, or Used at 1.
 */
namespace Usages
{
    internal enum Usage
    {
        Unused = 0,
        Used = 1,
    }
}
