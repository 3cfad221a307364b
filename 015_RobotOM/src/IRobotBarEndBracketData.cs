namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("501E5DA0-E071-5919-A90C-D29FEF391D30"), TypeLibType((short)4160)]
    public interface IRobotBarEndBracketData
    {
    }
}
