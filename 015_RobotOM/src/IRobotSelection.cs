namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("44DE080B-B5EF-5AF2-A237-C0398B6E165D"), TypeLibType((short)4160)]
    public interface IRobotSelection
    {
    }
}
