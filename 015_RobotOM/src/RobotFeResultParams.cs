namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotFeResultParamsClass, whose default interface is IRobotFeResultParams.
    /// </summary>
    [ComImport, Guid("5477A032-191C-11D5-B8DE-0050DA76755E"), CoClass(typeof(RobotFeResultParamsClass))]
    public interface RobotFeResultParams : IRobotFeResultParams
    {
    }
}
