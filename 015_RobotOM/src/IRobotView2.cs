namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("C84EC324-C680-5848-A185-E9EAAB04B94C"), TypeLibType((short)4160)]
    public interface IRobotView2
    {
    }
}
