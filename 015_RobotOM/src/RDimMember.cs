namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("06C63737-CC14-5D42-BF0C-47015245CB77"), CoClass(typeof(RDimMemberClass))]
    public interface RDimMember : IRDimMember
    {
    }
}
