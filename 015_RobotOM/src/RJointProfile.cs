namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("0F2ADCA0-C1F0-11D3-B7B2-0050DA76755E"), CoClass(typeof(RJointProfileClass))]
    public interface RJointProfile : IRJointProfile
    {
    }
}
