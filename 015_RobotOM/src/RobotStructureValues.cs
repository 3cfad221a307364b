namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("29E921DE-DFD0-4989-894B-5178AE5CE5FE"), CoClass(typeof(RobotStructureValuesClass))]
    public interface RobotStructureValues : IRobotStructureValues
    {
    }
}
