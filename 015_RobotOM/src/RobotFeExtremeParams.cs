namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFeExtremeParamsClass, whose default interface is IRobotFeExtremeParams.
    /// </summary>
    [ComImport, Guid("4CF01CFB-532C-4CB4-A9EF-9E6BB86A4D21"), CoClass(typeof(RobotFeExtremeParamsClass))]
    public interface RobotFeExtremeParams : IRobotFeExtremeParams
    {
    }
}
