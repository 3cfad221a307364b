namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("97102A5D-1870-59F2-8569-C155621D4C8E"), TypeLibType((short)4160)]
    public interface RobotPanelCut
    {
    }
}
