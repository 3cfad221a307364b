namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("D0F6E75D-F844-5536-B955-40513EE49234"), TypeLibType((short)4160)]
    public interface RobotBarBucklingData
    {
    }
}
