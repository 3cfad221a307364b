/*
 * Four scale values, 0, 1, 2 and 4, with 3 skipped.
 */
namespace Scales
{
    internal enum Scale
    {
        Unscaled = 0,
        Single = 1,
        Double = 2,
        Quadruple = 4,
    }
}
