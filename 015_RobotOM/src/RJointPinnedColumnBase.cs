namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointPinnedColumnBaseClass, whose default interface is IRJointPinnedColumnBase.
    /// </summary>
    [ComImport, Guid("64A3D934-144A-11D4-B7F8-0050DA76755E"), CoClass(typeof(RJointPinnedColumnBaseClass))]
    public interface RJointPinnedColumnBase : IRJointPinnedColumnBase
    {
    }
}
