namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("ED830F88-52E2-5A3E-83A7-5B1DBE046DAF"), TypeLibType((short)4160)]
    public interface RobotFootfallResults
    {
    }
}
