namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStoreySelectionClass, whose default interface is IRobotStoreySelection.
    /// </summary>
    [ComImport, Guid("D516BAD3-C3FF-4695-83CB-68D8FBDB497E"), CoClass(typeof(RobotStoreySelectionClass))]
    public interface RobotStoreySelection : IRobotStoreySelection
    {
    }
}
