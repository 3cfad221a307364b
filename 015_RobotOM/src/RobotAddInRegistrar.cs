namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotAddInRegistrarClass, whose default interface is IRobotAddInRegistrar.
    /// </summary>
    [ComImport, Guid("49F36B02-24CC-11D4-B804-0050DA76755E"), CoClass(typeof(RobotAddInRegistrarClass))]
    public interface RobotAddInRegistrar : IRobotAddInRegistrar
    {
    }
}
