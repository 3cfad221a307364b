namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4EE2384F-523D-5133-AFB9-966853165136"), TypeLibType((short)4160)]
    public interface IRobotSerializable
    {
    }
}
