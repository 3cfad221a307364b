namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("FDA31DC6-8F88-11D4-B864-0050DA76755E"), CoClass(typeof(RobotObjPartReferenceClass))]
    public interface RobotObjPartReference : IRobotObjPartReference
    {
    }
}
