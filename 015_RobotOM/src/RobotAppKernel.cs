namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotAppKernelClass, whose default interface is IRobotKernel.
    /// </summary>
    [ComImport, Guid("9526D7E2-D659-11D4-B89E-0050DA76755E"), CoClass(typeof(RobotAppKernelClass))]
    public interface RobotAppKernel : IRobotKernel
    {
    }
}
