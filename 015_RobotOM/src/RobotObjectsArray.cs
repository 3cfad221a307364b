namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("C8CC8D80-BC4B-11D3-B7AD-0050DA76755E"), CoClass(typeof(RobotObjectsArrayClass))]
    public interface RobotObjectsArray : IRobotObjectsArray
    {
    }
}
