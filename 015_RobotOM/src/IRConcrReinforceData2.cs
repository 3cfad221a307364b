namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("71B2D408-5F5B-56B0-B9AD-19877912556F"), TypeLibType((short)4160)]
    public interface IRConcrReinforceData2
    {
    }
}
