namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearHingeModelServerClass, whose default interface is IRobotNonlinearHingeModelServer.
    /// </summary>
    [ComImport, Guid("4C655156-5510-4638-8704-57E365FF9B8B"), CoClass(typeof(RobotNonlinearHingeModelServerClass))]
    public interface RobotNonlinearHingeModelServer : IRobotNonlinearHingeModelServer
    {
    }
}
