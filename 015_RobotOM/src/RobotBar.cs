namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotBarClass, whose default interface is IRobotBar.
    /// </summary>
    [ComImport, Guid("46949EBA-DDF3-56E9-B2C6-91B06324140F"), CoClass(typeof(RobotBarClass))]
    public interface RobotBar : IRobotBar
    {
    }
}
