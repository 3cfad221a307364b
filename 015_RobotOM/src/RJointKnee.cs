namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1C8C9F90-AE18-11D3-9972-0080C86BE4DF"), CoClass(typeof(RJointKneeClass))]
    public interface RJointKnee : IRJointKnee
    {
    }
}
