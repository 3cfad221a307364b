namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of a project component; its members are those of the interface it
    /// extends.
    /// </summary>
    [ComImport, Guid("007F72A4-9C0A-5B57-83DA-723E60663794"), TypeLibType((short)4160)]
    public interface RobotProjectComponent : IRobotProjectComponent
    {
    }
}
