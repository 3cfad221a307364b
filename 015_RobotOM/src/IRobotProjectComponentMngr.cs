namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("8833B1AB-F377-5241-B02D-5570CDFCB979"), TypeLibType((short)4160)]
    public interface IRobotProjectComponentMngr
    {
    }
}
