namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("9CAF1B6D-BDE9-5FFF-9134-E1B106EC93B0"), TypeLibType((short)4160)]
    public interface IRobotSnowWindEngine
    {
    }
}
