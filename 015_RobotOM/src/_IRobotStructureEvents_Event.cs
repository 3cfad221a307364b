namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event interface of the _IRobotStructureEvents source; named as a base and signature type only.
    /// </summary>
    [ComVisible(false), TypeLibType((short)16)]
    public interface _IRobotStructureEvents_Event
    {
    }
}
