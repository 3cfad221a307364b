namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotAdvancedResultServerClass, whose default interface is IRobotAdvancedResultServer.
    /// </summary>
    [ComImport, Guid("5D2C16E2-41F0-11D4-B823-0050DA76755E"), CoClass(typeof(RobotAdvancedResultServerClass))]
    public interface RobotAdvancedResultServer : IRobotAdvancedResultServer
    {
    }
}
