namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("501E5DA0-E071-5919-A90C-D29FEF391D30"), CoClass(typeof(RobotBarEndBracketDataClass))]
    public interface RobotBarEndBracketData : IRobotBarEndBracketData
    {
    }
}
