namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotObjPartReferenceClass, whose default interface is IRobotObjPartReference.
    /// </summary>
    [ComImport, Guid("FDA31DC6-8F88-11D4-B864-0050DA76755E"), CoClass(typeof(RobotObjPartReferenceClass))]
    public interface RobotObjPartReference : IRobotObjPartReference
    {
    }
}
