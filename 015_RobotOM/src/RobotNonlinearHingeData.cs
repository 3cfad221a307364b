namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("11C10FCE-4D30-41A4-A0E5-D52E1EFC49AB"), CoClass(typeof(RobotNonlinearHingeDataClass))]
    public interface RobotNonlinearHingeData : IRobotNonlinearHingeData
    {
    }
}
