namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("1CD135F9-4BF2-5EA9-81F7-0032F7B6AED8"), TypeLibType((short)4160)]
    public interface IRobotStorey
    {
    }
}
