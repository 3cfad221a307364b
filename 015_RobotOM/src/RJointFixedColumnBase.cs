namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointFixedColumnBaseClass, whose default interface is IRJointFixedColumnBase.
    /// </summary>
    [ComImport, Guid("1D07CA26-1C33-11D4-B7FF-0050DA76755E"), CoClass(typeof(RJointFixedColumnBaseClass))]
    public interface RJointFixedColumnBase : IRJointFixedColumnBase
    {
    }
}
