namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("25BEB7F6-BA60-5417-9D8C-5487EADE98F6"), TypeLibType((short)4160)]
    public interface IRobotView3
    {
    }
}
