namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("6766B52E-E4B5-5485-A472-BFA6A431DDB7"), TypeLibType((short)4160)]
    public interface IRobotBarDisplacementServer
    {
    }
}
