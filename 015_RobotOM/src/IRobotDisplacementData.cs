namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("EB480393-06F8-5BA9-BB50-D364A5EDFE23"), TypeLibType((short)4160)]
    public interface IRobotDisplacementData
    {
    }
}
