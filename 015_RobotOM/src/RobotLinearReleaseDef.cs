namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("9DF6923B-11AD-543C-96FF-BE17B0B21A6C"), TypeLibType((short)4160)]
    public interface RobotLinearReleaseDef
    {
    }
}
