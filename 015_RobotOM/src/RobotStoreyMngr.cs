namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("4FD29987-1B66-4941-9C26-BF4EFAF53F2B"), CoClass(typeof(RobotStoreyMngrClass))]
    public interface RobotStoreyMngr : IRobotStoreyMngr
    {
    }
}
