namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4663AF15-875D-559B-BEE3-ECFBAE80BC2E"), TypeLibType((short)4160)]
    public interface RobotPointsArray
    {
    }
}
