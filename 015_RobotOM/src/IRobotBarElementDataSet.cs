namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("88095825-77C9-5084-83A2-4AD0B59B1D17"), TypeLibType((short)4160)]
    public interface IRobotBarElementDataSet
    {
    }
}
