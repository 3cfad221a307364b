namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotTableClass, whose default interface is IRobotTable.
    /// </summary>
    [ComImport, Guid("95582DE0-004C-11D2-9795-0080C86BE4DF"), CoClass(typeof(RobotTableClass))]
    public interface RobotTable : IRobotTable
    {
    }
}
