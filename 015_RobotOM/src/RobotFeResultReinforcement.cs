namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("70EFC9C6-B5CB-59EF-97DD-F839CF25654B"), TypeLibType((short)4160)]
    public interface RobotFeResultReinforcement
    {
    }
}
