namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("CC38346D-0306-4022-AB63-715BBB55A473"), CoClass(typeof(RobotLoadRecordDeadClass))]
    public interface RobotLoadRecordDead : IRobotLoadRecordDead
    {
    }
}
