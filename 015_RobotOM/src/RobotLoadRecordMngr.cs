namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordMngrClass, whose default interface is IRobotLoadRecordMngr.
    /// </summary>
    [ComImport, Guid("2D556A4B-CD92-11D2-986B-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordMngrClass))]
    public interface RobotLoadRecordMngr : IRobotLoadRecordMngr
    {
    }
}
