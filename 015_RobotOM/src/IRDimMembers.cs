namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("20B190F9-4A82-54E7-94FD-A6102AB7B2B7"), TypeLibType((short)4160)]
    public interface IRDimMembers
    {
    }
}
