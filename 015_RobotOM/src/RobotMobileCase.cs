namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotMobileCaseClass, whose default interface is IRobotMobileCase.
    /// </summary>
    [ComImport, Guid("61642592-E89C-11D4-B8AB-0050DA76755E"), CoClass(typeof(RobotMobileCaseClass))]
    public interface RobotMobileCase : IRobotMobileCase
    {
    }
}
