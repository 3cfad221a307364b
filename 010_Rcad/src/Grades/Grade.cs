/*
 * Four contiguous grades, from Lowest at 0 to High at 3.
 */
namespace Grades
{
    internal enum Grade
    {
        Lowest = 0,
        Low = 1,
        Medium = 2,
        High = 3,
    }
}
