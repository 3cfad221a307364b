namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSWCodePLParamsClass, whose default interface is IRobotSWCodePLParams.
    /// </summary>
    [ComImport, Guid("D34BD232-3619-11D4-B817-0050DA76755E"), CoClass(typeof(RobotSWCodePLParamsClass))]
    public interface RobotSWCodePLParams : IRobotSWCodePLParams
    {
    }
}
