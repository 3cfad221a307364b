namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotResultRowClass, whose default interface is IRobotResultRow.
    /// </summary>
    [ComImport, Guid("DAB65BBD-06B7-408F-9395-25C077BA97BA"), CoClass(typeof(RobotResultRowClass))]
    public interface RobotResultRow : IRobotResultRow
    {
    }
}
