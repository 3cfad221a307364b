namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("E0CB0E72-0141-5E03-8832-1F0E03022E54"), TypeLibType((short)4160)]
    public interface RobotFeResultComplex
    {
    }
}
