namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarDisplacementServerClass, whose default interface is IRobotBarDisplacementServer.
    /// </summary>
    [ComImport, Guid("6766B52E-E4B5-5485-A472-BFA6A431DDB7"), CoClass(typeof(RobotBarDisplacementServerClass))]
    public interface RobotBarDisplacementServer : IRobotBarDisplacementServer
    {
    }
}
