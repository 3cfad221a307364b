namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotNonlinearLinkMngrClass, whose default interface is IRobotNonlinearLinkMngr.
    /// </summary>
    [ComImport, Guid("29C5F20E-0828-44BB-B457-67F395CC152E"), CoClass(typeof(RobotNonlinearLinkMngrClass))]
    public interface RobotNonlinearLinkMngr : IRobotNonlinearLinkMngr
    {
    }
}
