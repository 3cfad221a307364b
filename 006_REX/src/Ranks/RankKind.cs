/*
 * Internal enum with three consecutive values starting from zero.
 */
namespace Ranks
{
    internal enum RankKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2
    }
}
