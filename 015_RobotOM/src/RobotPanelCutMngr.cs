namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotPanelCutMngrClass, whose default interface is IRobotPanelCutMngr.
    /// </summary>
    [ComImport, Guid("727FE479-C4B7-441D-8737-92313A65A661"), CoClass(typeof(RobotPanelCutMngrClass))]
    public interface RobotPanelCutMngr : IRobotPanelCutMngr
    {
    }
}
