namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("BB821B77-A90A-5752-BBC8-6F631EAB3791"), TypeLibType((short)4160)]
    public interface IRobotSimpleCase
    {
    }
}
