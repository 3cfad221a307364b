namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("49F36B02-24CC-11D4-B804-0050DA76755E"), CoClass(typeof(RobotAddInRegistrarClass))]
    public interface RobotAddInRegistrar : IRobotAddInRegistrar
    {
    }
}
