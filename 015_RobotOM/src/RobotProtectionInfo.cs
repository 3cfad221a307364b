namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("D2CE81B2-944E-11D4-B866-0050DA76755E"), CoClass(typeof(RobotProtectionInfoClass))]
    public interface RobotProtectionInfo : IRobotProtectionInfo
    {
    }
}
