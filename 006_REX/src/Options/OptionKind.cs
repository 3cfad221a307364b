/*
 * Internal enum of three sequential values starting at zero.
 */
namespace Options
{
    internal enum OptionKind
    {
        Member0 = 0,
        Member1 = 1,
        Member2 = 2
    }
}
