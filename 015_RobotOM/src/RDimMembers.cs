namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimMembersClass, whose default interface is IRDimMembers.
    /// </summary>
    [ComImport, Guid("20B190F9-4A82-54E7-94FD-A6102AB7B2B7"), CoClass(typeof(RDimMembersClass))]
    public interface RDimMembers : IRDimMembers
    {
    }
}
