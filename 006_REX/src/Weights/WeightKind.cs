/*
 * Internal enum of three consecutive values beginning at zero.
 */
namespace Weights
{
    internal enum WeightKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2
    }
}
