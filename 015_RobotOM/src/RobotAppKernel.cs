namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9526D7E2-D659-11D4-B89E-0050DA76755E"), CoClass(typeof(RobotAppKernelClass))]
    public interface RobotAppKernel : IRobotKernel
    {
    }
}
