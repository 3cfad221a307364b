namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotProjectPreferencesClass, whose default interface is IRobotProjectPreferences.
    /// </summary>
    [ComImport, Guid("56AFE688-C294-11D3-B7B3-0050DA76755E"), CoClass(typeof(RobotProjectPreferencesClass))]
    public interface RobotProjectPreferences : IRobotProjectPreferences
    {
    }
}
