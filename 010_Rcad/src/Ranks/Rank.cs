/*
 * Four contiguous ranks, from First at 0 to Fourth at 3.
 */
namespace Ranks
{
    internal enum Rank
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }
}
