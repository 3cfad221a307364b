namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSectionDatabaseListClass, whose default interface is IRobotSectionDatabaseList.
    /// </summary>
    [ComImport, Guid("56AFE686-C294-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotSectionDatabaseListClass))]
    public interface RobotSectionDatabaseList : IRobotSectionDatabaseList
    {
    }
}
