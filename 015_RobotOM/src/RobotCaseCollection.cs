namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; its members are those of the interface it
    /// extends.
    /// </summary>
    [ComImport, Guid("2D556A44-CD92-11D2-986B-0080C86BE4DF"), TypeLibType((short)4160)]
    public interface RobotCaseCollection : IRobotCaseCollection
    {
    }
}
