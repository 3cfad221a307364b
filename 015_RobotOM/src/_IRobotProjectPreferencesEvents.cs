namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch source interface that the sink helper implements; no file calls its members.
    /// </summary>
    [ComImport, Guid("50B0EAEB-FE63-5790-BDCB-045487A37A0B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface _IRobotProjectPreferencesEvents
    {
    }
}
