namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotReportItemListClass, whose default interface is IRobotReportItemList.
    /// </summary>
    [ComImport, Guid("A7474187-E3B0-4453-A439-9E3D5D41CEBD"), CoClass(typeof(RobotReportItemListClass))]
    public interface RobotReportItemList : IRobotReportItemList
    {
    }
}
