namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotKernelPreferencesClass, whose default interface is IRobotKernelPreferences.
    /// </summary>
    [ComImport, Guid("1DC41BF2-DCCE-11D4-B8A0-0050DA76755E"), CoClass(typeof(RobotKernelPreferencesClass))]
    public interface RobotKernelPreferences : IRobotKernelPreferences
    {
    }
}
