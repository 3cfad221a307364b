namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStructureValuesClass, whose default interface is IRobotStructureValues.
    /// </summary>
    [ComImport, Guid("29E921DE-DFD0-4989-894B-5178AE5CE5FE"), CoClass(typeof(RobotStructureValuesClass))]
    public interface RobotStructureValues : IRobotStructureValues
    {
    }
}
