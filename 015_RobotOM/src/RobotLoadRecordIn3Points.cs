namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("7E464D51-F1B0-11D2-98A2-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordIn3PointsClass))]
    public interface RobotLoadRecordIn3Points : IRobotLoadRecordIn3Points
    {
    }
}
