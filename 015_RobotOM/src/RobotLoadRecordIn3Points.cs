namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordIn3PointsClass, whose default interface is IRobotLoadRecordIn3Points.
    /// </summary>
    [ComImport, Guid("7E464D51-F1B0-11D2-98A2-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordIn3PointsClass))]
    public interface RobotLoadRecordIn3Points : IRobotLoadRecordIn3Points
    {
    }
}
