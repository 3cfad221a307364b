namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSeismicAnalysis_PS_92_SiteEnvelopeClass, whose default interface is IRobotSeismicAnalysis_PS_92_SiteEnvelope.
    /// </summary>
    [ComImport, Guid("250F51E6-8E81-527F-B114-E57945C95175"), CoClass(typeof(RobotSeismicAnalysis_PS_92_SiteEnvelopeClass))]
    public interface RobotSeismicAnalysis_PS_92_SiteEnvelope : IRobotSeismicAnalysis_PS_92_SiteEnvelope
    {
    }
}
