namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch source interface that the sink helper implements; no file calls its members.
    /// </summary>
    [ComImport, Guid("6C541AFC-6014-5D08-8D53-E0B1CD3CB25B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface _IRobotCalcEngineEvents
    {
    }
}
