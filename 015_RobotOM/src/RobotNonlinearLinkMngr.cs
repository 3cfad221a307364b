namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("29C5F20E-0828-44BB-B457-67F395CC152E"), CoClass(typeof(RobotNonlinearLinkMngrClass))]
    public interface RobotNonlinearLinkMngr : IRobotNonlinearLinkMngr
    {
    }
}
