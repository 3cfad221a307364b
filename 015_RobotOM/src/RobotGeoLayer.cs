namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("00BA61A1-3F9B-52C9-8FD0-45DB1D0A3E38"), TypeLibType((short)4160)]
    public interface RobotGeoLayer
    {
    }
}
