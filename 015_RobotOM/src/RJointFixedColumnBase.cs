namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1D07CA26-1C33-11D4-B7FF-0050DA76755E"), CoClass(typeof(RJointFixedColumnBaseClass))]
    public interface RJointFixedColumnBase : IRJointFixedColumnBase
    {
    }
}
