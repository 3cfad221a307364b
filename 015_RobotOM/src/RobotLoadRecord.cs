namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordClass, whose default interface is IRobotLoadRecord2.
    /// </summary>
    [ComImport, Guid("DDA889F0-FF33-11D3-B7E6-0050DA76755E"), CoClass(typeof(RobotLoadRecordClass))]
    public interface RobotLoadRecord : IRobotLoadRecord2
    {
    }
}
