namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("2D396458-6638-510C-83BC-58451768CBF1"), TypeLibType((short)4160)]
    public interface RobotFeResultPrincipal
    {
    }
}
