namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch source interface that the sink helper implements; no file calls its members.
    /// </summary>
    [ComImport, Guid("472B62A2-8728-5153-BF3F-09413ADE3B5A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface _IRobotStructureEvents
    {
    }
}
