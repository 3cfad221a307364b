namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSelectionFactoryClass, whose default interface is IRobotSelectionFactory.
    /// </summary>
    [ComImport, Guid("DC250284-7A88-5F6A-85C6-315C2438C623"), CoClass(typeof(RobotSelectionFactoryClass))]
    public interface RobotSelectionFactory : IRobotSelectionFactory
    {
    }
}
