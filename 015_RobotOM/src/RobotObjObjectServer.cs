namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjObjectServerClass, whose default interface is IRobotObjObjectServer.
    /// </summary>
    [ComImport, Guid("EE241050-CA62-11D3-B7BC-0050DA76755E"), CoClass(typeof(RobotObjObjectServerClass))]
    public interface RobotObjObjectServer : IRobotObjObjectServer
    {
    }
}
