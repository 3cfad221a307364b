namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordLinearClass, whose default interface is IRobotLoadRecordLinear.
    /// </summary>
    [ComImport, Guid("5B6731F0-F344-11D2-98A6-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordLinearClass))]
    public interface RobotLoadRecordLinear : IRobotLoadRecordLinear
    {
    }
}
