namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarEndBracketDataClass, whose default interface is IRobotBarEndBracketData.
    /// </summary>
    [ComImport, Guid("501E5DA0-E071-5919-A90C-D29FEF391D30"), CoClass(typeof(RobotBarEndBracketDataClass))]
    public interface RobotBarEndBracketData : IRobotBarEndBracketData
    {
    }
}
