namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotReportItemClass, whose default interface is IRobotReportItem.
    /// </summary>
    [ComImport, Guid("9AA7A335-DA92-4409-B156-8BD5E432BCC3"), CoClass(typeof(RobotReportItemClass))]
    public interface RobotReportItem : IRobotReportItem
    {
    }
}
