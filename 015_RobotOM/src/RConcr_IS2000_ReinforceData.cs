namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcr_IS2000_ReinforceDataClass, whose default interface is IRConcr_IS2000_ReinforceData.
    /// </summary>
    [ComImport, Guid("1386EB35-ABF0-410F-85C1-D84721771947"), CoClass(typeof(RConcr_IS2000_ReinforceDataClass))]
    public interface RConcr_IS2000_ReinforceData : IRConcr_IS2000_ReinforceData
    {
    }
}
