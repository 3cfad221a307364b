namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGroupServerClass, whose default interface is IRobotGroupServer.
    /// </summary>
    [ComImport, Guid("82448565-0567-4D66-88EE-AE70FAD07F51"), CoClass(typeof(RobotGroupServerClass))]
    public interface RobotGroupServer : IRobotGroupServer
    {
    }
}
