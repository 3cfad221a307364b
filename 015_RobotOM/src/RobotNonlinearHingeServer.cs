namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearHingeServerClass, whose default interface is IRobotNonlinearHingeServer.
    /// </summary>
    [ComImport, Guid("BD581E27-BB81-445A-9D30-B8CBA41122D4"), CoClass(typeof(RobotNonlinearHingeServerClass))]
    public interface RobotNonlinearHingeServer : IRobotNonlinearHingeServer
    {
    }
}
