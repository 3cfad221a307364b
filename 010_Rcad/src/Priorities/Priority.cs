/*
 * Six contiguous priorities, from Lowest at 0 to Highest at 5.
 */
namespace Priorities
{
    internal enum Priority
    {
        Lowest = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        Higher = 4,
        Highest = 5,
    }
}
