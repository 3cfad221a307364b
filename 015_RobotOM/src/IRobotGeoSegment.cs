namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4A7F75E2-085F-5A37-A99D-A65A6E2BA71A"), TypeLibType((short)4160)]
    public interface IRobotGeoSegment
    {
    }
}
