/*
 * Internal enum with four sequential values, 0 through 3.
 */
namespace Stages
{
    internal enum StageKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2,
        Member3 = 3
    }
}
