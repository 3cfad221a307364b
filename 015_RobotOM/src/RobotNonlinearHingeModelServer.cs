namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("4C655156-5510-4638-8704-57E365FF9B8B"), CoClass(typeof(RobotNonlinearHingeModelServerClass))]
    public interface RobotNonlinearHingeModelServer : IRobotNonlinearHingeModelServer
    {
    }
}
