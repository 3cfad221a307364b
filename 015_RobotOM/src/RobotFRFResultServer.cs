namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFRFResultServerClass, whose default interface is IRobotFRFResultServer.
    /// </summary>
    [ComImport, Guid("457A6489-D1EC-44EA-8C11-29A81108BA5E"), CoClass(typeof(RobotFRFResultServerClass))]
    public interface RobotFRFResultServer : IRobotFRFResultServer
    {
    }
}
