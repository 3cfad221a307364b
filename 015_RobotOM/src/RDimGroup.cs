namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E0BF722B-15D5-4BEF-8871-2BE5F8698227"), CoClass(typeof(RDimGroupClass))]
    public interface RDimGroup : IRDimGroup
    {
    }
}
