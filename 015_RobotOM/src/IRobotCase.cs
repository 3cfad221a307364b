namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("D89F018A-FCA8-5DC8-BC95-626F77A31EF8"), TypeLibType((short)4160)]
    public interface IRobotCase
    {
    }
}
