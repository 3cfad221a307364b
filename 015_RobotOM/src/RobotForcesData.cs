namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("F25415DC-13AD-5187-BA6D-BD9FA30BA9D2"), TypeLibType((short)4160)]
    public interface RobotForcesData
    {
    }
}
