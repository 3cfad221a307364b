namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotTableFrameClass, whose default interface is IRobotTableFrame.
    /// </summary>
    [ComImport, Guid("296B11E0-7366-4DC2-98A7-30222F789A1F"), CoClass(typeof(RobotTableFrameClass))]
    public interface RobotTableFrame : IRobotTableFrame
    {
    }
}
