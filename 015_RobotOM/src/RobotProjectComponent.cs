namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("319EB9D0-CB32-5C2E-85CC-2CFF6F3628C8"), TypeLibType((short)4160)]
    public interface RobotProjectComponent
    {
    }
}
