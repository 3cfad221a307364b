namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMultiSelectionClass, whose default interface is IRobotMultiSelection.
    /// </summary>
    [ComImport, Guid("79173860-0C32-11D3-98BF-0080C86BE4DF"), CoClass(typeof(RobotMultiSelectionClass))]
    public interface RobotMultiSelection : IRobotMultiSelection
    {
    }
}
