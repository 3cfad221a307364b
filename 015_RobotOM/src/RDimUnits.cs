namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RDimUnitsClass, whose default interface is IRDimUnits.
    /// </summary>
    [ComImport, Guid("F9431842-DD47-11D3-86B6-0050DA7675E2"), CoClass(typeof(RDimUnitsClass))]
    public interface RDimUnits : IRDimUnits
    {
    }
}
