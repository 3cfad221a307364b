/*
 * Four tiers numbered 1 to 4, so zero matches no tier.
 */
namespace Tiers
{
    internal enum Tier
    {
        Bronze = 1,
        Silver = 2,
        Gold = 3,
        Platinum = 4,
    }
}
