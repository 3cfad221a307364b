namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("B65785E8-9BB0-54C8-9958-1D757A0DE3F5"), TypeLibType((short)4160)]
    public interface RobotViewScreenCaptureParams
    {
    }
}
