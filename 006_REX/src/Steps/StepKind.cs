/*
 * Internal enum numbered 1 to 4, so its default value zero is undefined.
 */
namespace Steps
{
    internal enum StepKind
    {
        Member1 = 1,
        Member2 = 2,
        Member3 = 3,
        Member4 = 4
    }
}
