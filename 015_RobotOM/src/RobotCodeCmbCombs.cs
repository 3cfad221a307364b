namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbCombsClass, whose default interface is IRobotCodeCmbCombs.
    /// </summary>
    [ComImport, Guid("2E0F6BB6-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbCombsClass))]
    public interface RobotCodeCmbCombs : IRobotCodeCmbCombs
    {
    }
}
