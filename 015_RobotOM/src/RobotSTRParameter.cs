namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("4D344E4C-88F7-5B9D-A356-81ACBA09B62A"), TypeLibType((short)4160)]
    public interface RobotSTRParameter
    {
    }
}
