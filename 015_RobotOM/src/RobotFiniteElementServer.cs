namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFiniteElementServerClass, whose default interface is IRobotFiniteElementServer.
    /// </summary>
    [ComImport, Guid("78AFC7B6-C43A-11D4-B88D-0050DA76755E"), CoClass(typeof(RobotFiniteElementServerClass))]
    public interface RobotFiniteElementServer : IRobotFiniteElementServer
    {
    }
}
