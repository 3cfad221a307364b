namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("BD581E27-BB81-445A-9D30-B8CBA41122D4"), CoClass(typeof(RobotNonlinearHingeServerClass))]
    public interface RobotNonlinearHingeServer : IRobotNonlinearHingeServer
    {
    }
}
