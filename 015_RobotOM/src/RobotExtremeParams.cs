namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("37F0FCCF-0CA8-5667-895B-FB0B6CAD44D4"), TypeLibType((short)4160)]
    public interface RobotExtremeParams
    {
    }
}
