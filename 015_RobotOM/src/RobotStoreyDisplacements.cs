namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("9DF9A5CD-D919-5E7A-85EE-8E308974CE33"), TypeLibType((short)4160)]
    public interface RobotStoreyDisplacements
    {
    }
}
