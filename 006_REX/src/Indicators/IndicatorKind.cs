/*
 * Internal enum numbered 1 to 4, so the default value zero matches no member.
 */
namespace Indicators
{
    internal enum IndicatorKind
    {
        Member1 = 1,
        Member2 = 2,
        Member3 = 3,
        Member4 = 4
    }
}
