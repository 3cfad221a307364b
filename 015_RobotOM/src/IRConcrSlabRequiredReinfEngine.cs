namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("0B0C88F9-54B2-58D6-BD23-53EB1B3F874F"), TypeLibType((short)4160)]
    public interface IRConcrSlabRequiredReinfEngine
    {
    }
}
