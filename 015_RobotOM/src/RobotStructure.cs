namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("F5E4E9F0-B604-11D2-984C-0080C86BE4DF"), CoClass(typeof(RobotStructureClass))]
    public interface RobotStructure : IRobotStructure
    {
    }
}
