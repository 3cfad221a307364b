namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("DC250284-7A88-5F6A-85C6-315C2438C623"), CoClass(typeof(RobotSelectionFactoryClass))]
    public interface RobotSelectionFactory : IRobotSelectionFactory
    {
    }
}
