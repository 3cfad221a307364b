namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordInContourClass, whose default interface is IRobotLoadRecordInContour.
    /// </summary>
    [ComImport, Guid("7E464D53-F1B0-11D2-98A2-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordInContourClass))]
    public interface RobotLoadRecordInContour : IRobotLoadRecordInContour
    {
    }
}
