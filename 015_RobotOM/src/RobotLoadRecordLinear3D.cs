namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotLoadRecordLinear3DClass, whose default interface is IRobotLoadRecordLinear3D.
    /// </summary>
    [ComImport, Guid("7E464D50-F1B0-11D2-98A2-0080C86BE4DF"), CoClass(typeof(RobotLoadRecordLinear3DClass))]
    public interface RobotLoadRecordLinear3D : IRobotLoadRecordLinear3D
    {
    }
}
