namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("85FFB964-BA73-43A9-9063-47318C0CC06B"), CoClass(typeof(RobotStructuralAxisGridCartesianClass))]
    public interface RobotStructuralAxisGridCartesian : IRobotStructuralAxisGridCartesian
    {
    }
}
