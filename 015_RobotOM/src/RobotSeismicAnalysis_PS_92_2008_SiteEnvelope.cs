namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotSeismicAnalysis_PS_92_2008_SiteEnvelopeClass, whose default interface is IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope.
    /// </summary>
    [ComImport, Guid("93540F72-A55F-4014-ADEE-F33C07D12B66"), CoClass(typeof(RobotSeismicAnalysis_PS_92_2008_SiteEnvelopeClass))]
    public interface RobotSeismicAnalysis_PS_92_2008_SiteEnvelope : IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope
    {
    }
}
