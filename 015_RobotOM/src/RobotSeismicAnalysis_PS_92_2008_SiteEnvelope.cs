namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("93540F72-A55F-4014-ADEE-F33C07D12B66"), CoClass(typeof(RobotSeismicAnalysis_PS_92_2008_SiteEnvelopeClass))]
    public interface RobotSeismicAnalysis_PS_92_2008_SiteEnvelope : IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope
    {
    }
}
