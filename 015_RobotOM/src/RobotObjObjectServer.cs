namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("EE241050-CA62-11D3-B7BC-0050DA76755E"), CoClass(typeof(RobotObjObjectServerClass))]
    public interface RobotObjObjectServer : IRobotObjObjectServer
    {
    }
}
