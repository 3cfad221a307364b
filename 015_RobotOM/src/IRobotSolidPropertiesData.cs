namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("11E3A5F1-93DC-5F42-B455-149378A96464"), TypeLibType((short)4160)]
    public interface IRobotSolidPropertiesData
    {
    }
}
