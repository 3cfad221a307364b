namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMaterialDatabaseClass, whose default interface is IRobotMaterialDatabase.
    /// </summary>
    [ComImport, Guid("56AFE684-C294-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotMaterialDatabaseClass))]
    public interface RobotMaterialDatabase : IRobotMaterialDatabase
    {
    }
}
