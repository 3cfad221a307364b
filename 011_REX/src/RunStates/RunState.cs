/*
 * Run states from Idle at 0 through Completed at 6.
 */
using System.Xml.Serialization;

namespace RunStates
{
    internal enum RunState: int
    {
        Idle = 0,
        Running = 1,
        Paused = 2,
        Stopped = 3,
        Failed = 4,
        Cancelled = 5,
        Completed = 6,
    }
}
