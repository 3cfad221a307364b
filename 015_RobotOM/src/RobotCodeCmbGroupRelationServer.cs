namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbGroupRelationServerClass, whose default interface is IRobotCodeCmbGroupRelationServer.
    /// </summary>
    [ComImport, Guid("2E0F6BC0-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbGroupRelationServerClass))]
    public interface RobotCodeCmbGroupRelationServer : IRobotCodeCmbGroupRelationServer
    {
    }
}
