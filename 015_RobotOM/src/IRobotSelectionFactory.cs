namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("DC250284-7A88-5F6A-85C6-315C2438C623"), TypeLibType((short)4160)]
    public interface IRobotSelectionFactory
    {
    }
}
