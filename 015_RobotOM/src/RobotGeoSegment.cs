namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("817423A3-AD7F-534A-817E-E8D31E27F476"), TypeLibType((short)4160)]
    public interface RobotGeoSegment
    {
    }
}
