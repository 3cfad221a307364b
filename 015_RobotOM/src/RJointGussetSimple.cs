namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("01410338-4B49-11D4-B832-0050DA76755E"), CoClass(typeof(RJointGussetSimpleClass))]
    public interface RJointGussetSimple : IRJointGussetSimple
    {
    }
}
