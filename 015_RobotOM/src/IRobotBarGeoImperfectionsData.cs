namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("435E8A17-B4E3-5CBF-B261-F0DD07C2FA7C"), TypeLibType((short)4160)]
    public interface IRobotBarGeoImperfectionsData
    {
    }
}
