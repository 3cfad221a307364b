namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A unit made of two parts (e.g. "kN" and "/m2"); only the member the parts call beyond
    /// the unit data it extends.
    /// </summary>
    [ComImport, Guid("CA613176-94EE-5556-A7D6-6530A54FE3DB"), TypeLibType((short)4160)]
    public interface IRobotUnitComplexData : RobotUnitData
    {
        string Name2 { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
