namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSectionDatabaseClass, whose default interface is IRobotSectionDatabase.
    /// </summary>
    [ComImport, Guid("56AFE682-C294-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotSectionDatabaseClass))]
    public interface RobotSectionDatabase : IRobotSectionDatabase
    {
    }
}
