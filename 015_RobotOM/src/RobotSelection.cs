namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSelectionClass, whose default interface is IRobotSelection.
    /// </summary>
    [ComImport, Guid("44DE080B-B5EF-5AF2-A237-C0398B6E165D"), CoClass(typeof(RobotSelectionClass))]
    public interface RobotSelection : IRobotSelection
    {
    }
}
