namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("42F6ED91-D647-555D-955F-0AE4CAB27B8B"), TypeLibType((short)4160)]
    public interface RobotNodeCompatibilityDef
    {
    }
}
