namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotProtectionInfoClass, whose default interface is IRobotProtectionInfo.
    /// </summary>
    [ComImport, Guid("D2CE81B2-944E-11D4-B866-0050DA76755E"), CoClass(typeof(RobotProtectionInfoClass))]
    public interface RobotProtectionInfo : IRobotProtectionInfo
    {
    }
}
