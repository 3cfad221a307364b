namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjObjectClass, whose default interface is IRobotObjObject.
    /// </summary>
    [ComImport, Guid("8BCE3162-C81D-11D3-B7B9-0050DA76755E"), CoClass(typeof(RobotObjObjectClass))]
    public interface RobotObjObject : IRobotObjObject
    {
    }
}
