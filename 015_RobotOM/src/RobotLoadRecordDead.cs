namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordDeadClass, whose default interface is IRobotLoadRecordDead.
    /// </summary>
    [ComImport, Guid("CC38346D-0306-4022-AB63-715BBB55A473"), CoClass(typeof(RobotLoadRecordDeadClass))]
    public interface RobotLoadRecordDead : IRobotLoadRecordDead
    {
    }
}
