namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("AFC29213-B4DB-5B93-B917-01DB4F5C92FA"), TypeLibType((short)4160)]
    public interface RobotFeResultReduced
    {
    }
}
