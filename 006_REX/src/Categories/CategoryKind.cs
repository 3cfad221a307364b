/*
 * Internal enum of four consecutive values, 0 through 3.
 */
namespace Categories
{
    internal enum CategoryKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member3 = 3
    }
}
