namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotGroupObjectServerClass, whose default interface is IRobotGroupObjectServer.
    /// </summary>
    [ComImport, Guid("2574657F-483A-4513-B4D8-79DAC2CCBB56"), CoClass(typeof(RobotGroupObjectServerClass))]
    public interface RobotGroupObjectServer : IRobotGroupObjectServer
    {
    }
}
