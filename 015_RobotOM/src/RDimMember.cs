namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimMemberClass, whose default interface is IRDimMember.
    /// </summary>
    [ComImport, Guid("06C63737-CC14-5D42-BF0C-47015245CB77"), CoClass(typeof(RDimMemberClass))]
    public interface RDimMember : IRDimMember
    {
    }
}
