namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("7804BD5F-C806-54BF-BF1F-9D16B13E6591"), TypeLibType((short)4160)]
    public interface RDimMembSrv
    {
    }
}
