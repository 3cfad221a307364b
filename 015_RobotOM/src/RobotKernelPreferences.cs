namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1DC41BF2-DCCE-11D4-B8A0-0050DA76755E"), CoClass(typeof(RobotKernelPreferencesClass))]
    public interface RobotKernelPreferences : IRobotKernelPreferences
    {
    }
}
