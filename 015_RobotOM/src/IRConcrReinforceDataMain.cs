namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("05299D64-ADF1-5CE3-8E58-A52C40832AAF"), TypeLibType((short)4160)]
    public interface IRConcrReinforceDataMain
    {
    }
}
