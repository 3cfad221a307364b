namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The project's printout engine; only the member the parts call.
    /// </summary>
    [ComImport, Guid("0A47B9BE-9F9F-54FC-B239-D41EE4872706"), TypeLibType((short)4160)]
    public interface IRobotPrintEngine
    {
        RobotPageSetup PageSetup { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
