namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("C49886FD-3C4E-52C6-B5AB-96177B35E357"), TypeLibType((short)4160)]
    public interface RobotBarDeflectionData
    {
    }
}
