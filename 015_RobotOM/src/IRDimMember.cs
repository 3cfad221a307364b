namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("06C63737-CC14-5D42-BF0C-47015245CB77"), TypeLibType((short)4160)]
    public interface IRDimMember
    {
    }
}
