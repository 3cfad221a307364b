namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointTubeClass, whose default interface is IRJointTube.
    /// </summary>
    [ComImport, Guid("CFF9DD54-35FF-11D4-B817-0050DA76755E"), CoClass(typeof(RJointTubeClass))]
    public interface RJointTube : IRJointTube
    {
    }
}
