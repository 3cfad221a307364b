namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeRegistrarClass, whose default interface is IRobotCodeRegistrar.
    /// </summary>
    [ComImport, Guid("498EB680-CF3B-11D3-B7C0-0050DA76755E"), CoClass(typeof(RobotCodeRegistrarClass))]
    public interface RobotCodeRegistrar : IRobotCodeRegistrar
    {
    }
}
