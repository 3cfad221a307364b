namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1CD135F9-4BF2-5EA9-81F7-0032F7B6AED8"), CoClass(typeof(RobotStoreyClass))]
    public interface RobotStorey : IRobotStorey
    {
    }
}
