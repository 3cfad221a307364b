namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotScreenCaptureMngrClass, whose default interface is IRobotScreenCaptureMngr.
    /// </summary>
    [ComImport, Guid("3BE0D394-1144-11D4-B7F6-0050DA76755E"), CoClass(typeof(RobotScreenCaptureMngrClass))]
    public interface RobotScreenCaptureMngr : IRobotScreenCaptureMngr
    {
    }
}
