namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointWithAnglesClass, whose default interface is IRJointWithAngles.
    /// </summary>
    [ComImport, Guid("C135B0E8-2714-11D4-B808-0050DA76755E"), CoClass(typeof(RJointWithAnglesClass))]
    public interface RJointWithAngles : IRJointWithAngles
    {
    }
}
