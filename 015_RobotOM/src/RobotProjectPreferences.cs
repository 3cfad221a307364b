namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("56AFE688-C294-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotProjectPreferencesClass))]
    public interface RobotProjectPreferences : IRobotProjectPreferences
    {
    }
}
