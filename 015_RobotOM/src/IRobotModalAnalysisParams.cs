namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("BBF7CD25-EC47-5627-9205-AB96E5A9D646"), TypeLibType((short)4160)]
    public interface IRobotModalAnalysisParams
    {
    }
}
