namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("EF2C58EF-8214-573E-9681-A1407EF1DB29"), TypeLibType((short)4160)]
    public interface RobotBarEndOffsetData
    {
    }
}
