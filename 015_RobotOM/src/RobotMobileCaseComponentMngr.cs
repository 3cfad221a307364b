namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMobileCaseComponentMngrClass, whose default interface is IRobotMobileCaseComponentMngr.
    /// </summary>
    [ComImport, Guid("61642594-E89C-11D4-B8AB-0050DA76755E"), CoClass(typeof(RobotMobileCaseComponentMngrClass))]
    public interface RobotMobileCaseComponentMngr : IRobotMobileCaseComponentMngr
    {
    }
}
