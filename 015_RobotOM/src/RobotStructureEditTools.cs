namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("E298E2D4-5331-4BE3-8C21-72B42CDECE9F"), CoClass(typeof(RobotStructureEditToolsClass))]
    public interface RobotStructureEditTools : IRobotStructureEditTools
    {
    }
}
