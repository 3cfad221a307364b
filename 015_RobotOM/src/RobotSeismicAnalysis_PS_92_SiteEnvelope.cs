namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("250F51E6-8E81-527F-B114-E57945C95175"), CoClass(typeof(RobotSeismicAnalysis_PS_92_SiteEnvelopeClass))]
    public interface RobotSeismicAnalysis_PS_92_SiteEnvelope : IRobotSeismicAnalysis_PS_92_SiteEnvelope
    {
    }
}
