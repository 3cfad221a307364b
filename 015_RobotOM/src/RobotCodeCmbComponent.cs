namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("90DF0B34-37CD-11D4-B819-0050DA76755E"), CoClass(typeof(RobotCodeCmbComponentClass))]
    public interface RobotCodeCmbComponent : IRobotCodeCmbComponent
    {
    }
}
