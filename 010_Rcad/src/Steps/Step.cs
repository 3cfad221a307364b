/*
 * Four steps numbered 0 to 3, with Skip placed after Finish.
 */
namespace Steps
{
    internal enum Step
    {
        Begin = 0,
        Middle = 1,
        Finish = 2,
        Skip = 3,
    }
}
