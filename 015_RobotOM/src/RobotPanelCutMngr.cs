namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("727FE479-C4B7-441D-8737-92313A65A661"), CoClass(typeof(RobotPanelCutMngrClass))]
    public interface RobotPanelCutMngr : IRobotPanelCutMngr
    {
    }
}
