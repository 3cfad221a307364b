namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotComponentFactoryClass, whose default interface is IRobotComponentFactory.
    /// </summary>
    [ComImport, Guid("6DE0ABA2-D580-11D4-B89D-0050DA76755E"), CoClass(typeof(RobotComponentFactoryClass))]
    public interface RobotComponentFactory : IRobotComponentFactory
    {
    }
}
