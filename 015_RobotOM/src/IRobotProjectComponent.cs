namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// One component of a project (an RC beam, column, footing...); Data is the component's own
    /// object. Only the members the parts call.
    /// </summary>
    [ComImport, Guid("007F72A4-9C0A-5B57-83DA-723E60663794"), TypeLibType((short)4160)]
    public interface IRobotProjectComponent
    {
        object Data { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
