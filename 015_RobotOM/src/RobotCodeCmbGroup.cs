namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotCodeCmbGroupClass, whose default interface is IRobotCodeCmbGroup.
    /// </summary>
    [ComImport, Guid("2E0F6BBA-5190-11D4-B83E-0050DA76755E"), CoClass(typeof(RobotCodeCmbGroupClass))]
    public interface RobotCodeCmbGroup : IRobotCodeCmbGroup
    {
    }
}
