namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("BDB81E2D-7DC5-52B2-BD6E-B37362D301F1"), TypeLibType((short)4160)]
    public interface IRConcrMemberRequiredReinfEngine
    {
    }
}
