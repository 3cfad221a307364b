namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("3A5B1E5B-B3B7-5632-9CFA-50B7EB6BAF0E"), TypeLibType((short)4160)]
    public interface RobotBarStressData
    {
    }
}
