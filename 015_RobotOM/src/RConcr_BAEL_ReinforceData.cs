namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcr_BAEL_ReinforceDataClass, whose default interface is IRConcr_BAEL_ReinforceData.
    /// </summary>
    [ComImport, Guid("46EE97C7-2E98-5264-978B-45A8E54621FF"), CoClass(typeof(RConcr_BAEL_ReinforceDataClass))]
    public interface RConcr_BAEL_ReinforceData : IRConcr_BAEL_ReinforceData
    {
    }
}
