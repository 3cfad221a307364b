namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSWCodeFRParamsClass, whose default interface is IRobotSWCodeFRParams.
    /// </summary>
    [ComImport, Guid("1925AC12-3DDA-11D4-B820-0050DA76755E"), CoClass(typeof(RobotSWCodeFRParamsClass))]
    public interface RobotSWCodeFRParams : IRobotSWCodeFRParams
    {
    }
}
