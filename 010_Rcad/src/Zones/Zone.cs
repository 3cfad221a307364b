/*
 * Four compass zones numbered 1 to 4, so zero matches none.
 */
namespace Zones
{
    internal enum Zone
    {
        North = 1,
        East = 2,
        South = 3,
        West = 4,
    }
}
