namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("73F13E38-49A3-473D-94F4-ADA69BA9F1D0"), CoClass(typeof(RobotNonlinearLinkServerClass))]
    public interface RobotNonlinearLinkServer : IRobotNonlinearLinkServer
    {
    }
}
