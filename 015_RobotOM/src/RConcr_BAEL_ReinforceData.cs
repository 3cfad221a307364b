namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("46EE97C7-2E98-5264-978B-45A8E54621FF"), CoClass(typeof(RConcr_BAEL_ReinforceDataClass))]
    public interface RConcr_BAEL_ReinforceData : IRConcr_BAEL_ReinforceData
    {
    }
}
