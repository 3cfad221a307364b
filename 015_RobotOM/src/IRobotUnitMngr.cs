namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The project's unit settings; only the member the parts call.
    /// </summary>
    [ComImport, Guid("F2D6C9C1-58ED-51CE-963D-64F4E598F0D7"), TypeLibType((short)4160)]
    public interface IRobotUnitMngr
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotUnitData Get([In] IRobotUnitType _unit_type);
    }
}
