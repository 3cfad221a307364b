namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("78AFC7B6-C43A-11D4-B88D-0050DA76755E"), CoClass(typeof(RobotFiniteElementServerClass))]
    public interface RobotFiniteElementServer : IRobotFiniteElementServer
    {
    }
}
