namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("20B190F9-4A82-54E7-94FD-A6102AB7B2B7"), CoClass(typeof(RDimMembersClass))]
    public interface RDimMembers : IRDimMembers
    {
    }
}
