namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("7E464D52-F1B0-11D2-98A2-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordThermalIn3PointsClass))]
    public interface RobotLoadRecordThermalIn3Points : IRobotLoadRecordThermalIn3Points
    {
    }
}
