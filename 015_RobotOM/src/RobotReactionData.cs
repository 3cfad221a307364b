namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("533A6221-93AB-53EC-B280-4F3377A9FBDD"), TypeLibType((short)4160)]
    public interface RobotReactionData
    {
    }
}
