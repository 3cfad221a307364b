namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMassSumServerClass, whose default interface is IRobotMassSumServer.
    /// </summary>
    [ComImport, Guid("5D2C16E4-41F0-11D4-B823-0050DA76755E"), CoClass(typeof(RobotMassSumServerClass))]
    public interface RobotMassSumServer : IRobotMassSumServer
    {
    }
}
