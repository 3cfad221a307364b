namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointKneeClass, whose default interface is IRJointKnee.
    /// </summary>
    [ComImport, Guid("1C8C9F90-AE18-11D3-9972-0080C86BE4DF"), CoClass(typeof(RJointKneeClass))]
    public interface RJointKnee : IRJointKnee
    {
    }
}
