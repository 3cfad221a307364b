namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("7CC3CDE6-10E0-55AD-BA0B-5D8176C01330"), TypeLibType((short)4160)]
    public interface IRConcrReinforceData
    {
    }
}
