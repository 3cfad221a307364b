namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("F9431842-DD47-11D3-86B6-0050DA7675E2"), CoClass(typeof(RDimUnitsClass))]
    public interface RDimUnits : IRDimUnits
    {
    }
}
