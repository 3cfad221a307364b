namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotStoreyMngrClass, whose default interface is IRobotStoreyMngr.
    /// </summary>
    [ComImport, Guid("4FD29987-1B66-4941-9C26-BF4EFAF53F2B"), CoClass(typeof(RobotStoreyMngrClass))]
    public interface RobotStoreyMngr : IRobotStoreyMngr
    {
    }
}
