/*
 * Eleven stages numbered 0 to 10 with no gaps, with Initial as the default and Failed and
 * Cancelled last.
 */
namespace Stages
{
    internal enum Stage
    {
        Initial = 0,
        Loading = 1,
        Ready = 2,
        Running = 3,
        Paused = 4,
        Stopping = 5,
        Stopped = 6,
        Closing = 7,
        Closed = 8,
        Failed = 9,
        Cancelled = 10,
    }
}
