namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface named in signatures and base lists; no file calls a member of it.
    /// </summary>
    [ComImport, Guid("250F51E6-8E81-527F-B114-E57945C95175"), TypeLibType((short)4160)]
    public interface IRobotSeismicAnalysis_PS_92_SiteEnvelope
    {
    }
}
