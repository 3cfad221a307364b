namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("46949EBA-DDF3-56E9-B2C6-91B06324140F"), CoClass(typeof(RobotBarClass))]
    public interface RobotBar : IRobotBar
    {
    }
}
