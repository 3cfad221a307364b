namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbComponentMngrClass, whose default interface is IRobotCodeCmbComponentMngr.
    /// </summary>
    [ComImport, Guid("0F7217B2-2743-11D4-B808-0050DA76755E"), CoClass(typeof(RobotCodeCmbComponentMngrClass))]
    public interface RobotCodeCmbComponentMngr : IRobotCodeCmbComponentMngr
    {
    }
}
