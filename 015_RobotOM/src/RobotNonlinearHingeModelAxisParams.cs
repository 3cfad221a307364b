namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("8CB5585D-8C23-57FA-91A9-F7EA93449EBE"), TypeLibType((short)4160)]
    public interface RobotNonlinearHingeModelAxisParams
    {
    }
}
