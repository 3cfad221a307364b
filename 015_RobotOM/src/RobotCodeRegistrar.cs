namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("498EB680-CF3B-11D3-B7C0-0050DA76755E"), CoClass(typeof(RobotCodeRegistrarClass))]
    public interface RobotCodeRegistrar : IRobotCodeRegistrar
    {
    }
}
