namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of the _IRobotProjectEvents source; named as a base and signature type only.
    /// </summary>
    [ComVisible(false), TypeLibType((short)16)]
    public interface _IRobotProjectEvents_Event
    {
    }
}
