namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("AC4015B2-EC5F-52A4-919B-CEF00D099EB4"), TypeLibType((short)4160)]
    public interface RobotNonlinearLinkParamsCustomSegment
    {
    }
}
