namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("75164DEC-D0DF-535D-B021-B5567C508F0C"), TypeLibType((short)4160)]
    public interface RobotExtremeValue
    {
    }
}
