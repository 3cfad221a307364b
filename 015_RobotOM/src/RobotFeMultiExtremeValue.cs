namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3B05F3DB-BD6A-4FB0-9540-94BC7E2B6706"), CoClass(typeof(RobotFeMultiExtremeValueClass))]
    public interface RobotFeMultiExtremeValue : IRobotFeMultiExtremeValue
    {
    }
}
