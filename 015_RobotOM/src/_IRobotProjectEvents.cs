namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch source interface that the sink helper implements; no file calls its members.
    /// </summary>
    [ComImport, Guid("07706E7F-B649-5424-8E28-EFEB4565FB09"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface _IRobotProjectEvents
    {
    }
}
