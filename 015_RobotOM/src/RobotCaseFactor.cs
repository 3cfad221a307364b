namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("1270EB3D-F0DB-59FF-8E66-30FB87216132"), TypeLibType((short)4160)]
    public interface RobotCaseFactor
    {
    }
}
