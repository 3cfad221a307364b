namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("6CF0C60E-7E47-4797-9AFF-F04E37DDECAA"), CoClass(typeof(RobotFeExtremeValueClass))]
    public interface RobotFeExtremeValue : IRobotFeExtremeValue
    {
    }
}
