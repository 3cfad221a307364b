/*
 * Internal two-value enum with members 0 and 1.
 */
namespace Results
{
    internal enum ResultKind
    {
        Member0 = 0,
        Member1 = 1
    }
}
