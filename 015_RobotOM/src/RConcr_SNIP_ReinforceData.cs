namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcr_SNIP_ReinforceDataClass, whose default interface is IRConcr_SNIP_ReinforceData.
    /// </summary>
    [ComImport, Guid("2AEF7EDA-EFEB-446F-A997-2C8A598A9CD1"), CoClass(typeof(RConcr_SNIP_ReinforceDataClass))]
    public interface RConcr_SNIP_ReinforceData : IRConcr_SNIP_ReinforceData
    {
    }
}
