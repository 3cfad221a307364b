namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The unit set for one unit type; only the members the parts call.
    /// </summary>
    [ComImport, Guid("EAE0CE57-9B5B-5018-97C8-2D4C0CB9C422"), TypeLibType((short)4160)]
    public interface RobotUnitData
    {
        IRobotUnitType Type { get; }

        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        int Precision { get; }

        bool E { get; }
    }
}
