namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the project; its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E02F62F6-A6C5-52C6-AB35-A85C3A2BA5BB"), TypeLibType((short)4160)]
    public interface RobotProject : IRobotProject
    {
    }
}
