/*
 * Internal enum of three values, 0 to 2, defaulting to Member0.
 */
namespace Tiers
{
    internal enum TierKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2
    }
}
