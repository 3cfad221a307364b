namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("976214D6-3DDF-11D4-B820-0050DA76755E"), CoClass(typeof(RobotEigenvaluesServerClass))]
    public interface RobotEigenvaluesServer : IRobotEigenvaluesServer
    {
    }
}
