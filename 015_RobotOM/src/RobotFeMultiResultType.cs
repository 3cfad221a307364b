namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFeMultiResultTypeClass, whose default interface is IRobotFeMultiResultType.
    /// </summary>
    [ComImport, Guid("87F73842-D429-408F-856F-2FFD2DD90EA0"), CoClass(typeof(RobotFeMultiResultTypeClass))]
    public interface RobotFeMultiResultType : IRobotFeMultiResultType
    {
    }
}
