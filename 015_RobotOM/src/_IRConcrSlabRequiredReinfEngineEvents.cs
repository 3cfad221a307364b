namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch source interface that the sink helper implements; no file calls its members.
    /// </summary>
    [ComImport, Guid("306EE061-1593-5CB1-BD20-9FA7DA976BF6"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface _IRConcrSlabRequiredReinfEngineEvents
    {
    }
}
