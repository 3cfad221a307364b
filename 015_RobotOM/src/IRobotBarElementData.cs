namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("17808F2C-96B4-58EE-BDAA-FA144C1D1573"), TypeLibType((short)4160)]
    public interface IRobotBarElementData
    {
    }
}
