namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("6DE0ABA2-D580-11D4-B89D-0050DA76755E"), CoClass(typeof(RobotComponentFactoryClass))]
    public interface RobotComponentFactory : IRobotComponentFactory
    {
    }
}
