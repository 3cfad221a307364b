namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotEigenvaluesServerClass, whose default interface is IRobotEigenvaluesServer.
    /// </summary>
    [ComImport, Guid("976214D6-3DDF-11D4-B820-0050DA76755E"), CoClass(typeof(RobotEigenvaluesServerClass))]
    public interface RobotEigenvaluesServer : IRobotEigenvaluesServer
    {
    }
}
