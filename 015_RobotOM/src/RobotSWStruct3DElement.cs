namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("CDACC67D-3EA1-50A8-B067-DA1358D1F173"), TypeLibType((short)4160)]
    public interface RobotSWStruct3DElement
    {
    }
}
