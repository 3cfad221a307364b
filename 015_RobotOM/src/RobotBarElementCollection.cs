namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("93ED3020-A634-11D2-9840-0080C86BE4DF"), CoClass(typeof(RobotBarElementCollectionClass))]
    public interface RobotBarElementCollection : IRobotCollection
    {
    }
}
