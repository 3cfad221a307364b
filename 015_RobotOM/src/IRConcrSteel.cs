namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("6F359929-5871-5AF4-8589-8F46A1E8DE5F"), TypeLibType((short)4160)]
    public interface IRConcrSteel
    {
    }
}
