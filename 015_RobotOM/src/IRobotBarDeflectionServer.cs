namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("9FCB2A0F-0808-5EBE-8A63-B6FC00C3BCBB"), TypeLibType((short)4160)]
    public interface IRobotBarDeflectionServer
    {
    }
}
