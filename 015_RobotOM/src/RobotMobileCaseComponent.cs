namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4041F22C-DDEA-547E-A1C5-FA7916C5B74E"), TypeLibType((short)4160)]
    public interface RobotMobileCaseComponent
    {
    }
}
