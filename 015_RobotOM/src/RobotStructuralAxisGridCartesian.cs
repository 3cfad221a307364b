namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructuralAxisGridCartesianClass, whose default interface is IRobotStructuralAxisGridCartesian.
    /// </summary>
    [ComImport, Guid("85FFB964-BA73-43A9-9063-47318C0CC06B"), CoClass(typeof(RobotStructuralAxisGridCartesianClass))]
    public interface RobotStructuralAxisGridCartesian : IRobotStructuralAxisGridCartesian
    {
    }
}
