namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotProjectComponentMngrClass, whose default interface is IRobotProjectComponentMngr.
    /// </summary>
    [ComImport, Guid("8833B1AB-F377-5241-B02D-5570CDFCB979"), CoClass(typeof(RobotProjectComponentMngrClass))]
    public interface RobotProjectComponentMngr : IRobotProjectComponentMngr
    {
    }
}
