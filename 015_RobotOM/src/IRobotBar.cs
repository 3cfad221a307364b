namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("46949EBA-DDF3-56E9-B2C6-91B06324140F"), TypeLibType((short)4160)]
    public interface IRobotBar
    {
    }
}
