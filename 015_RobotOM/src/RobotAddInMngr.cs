namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotAddInMngrClass, whose default interface is IRobotAddInMngr.
    /// </summary>
    [ComImport, Guid("D46F4972-E2C0-11D2-9892-0080C86BE4DF"), CoClass(typeof(RobotAddInMngrClass))]
    public interface RobotAddInMngr : IRobotAddInMngr
    {
    }
}
