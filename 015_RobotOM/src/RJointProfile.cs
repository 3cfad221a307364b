namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RJointProfileClass, whose default interface is IRJointProfile.
    /// </summary>
    [ComImport, Guid("0F2ADCA0-C1F0-11D3-B7B2-0050DA76755E"), CoClass(typeof(RJointProfileClass))]
    public interface RJointProfile : IRJointProfile
    {
    }
}
