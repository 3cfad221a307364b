namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("2AEF7EDA-EFEB-446F-A997-2C8A598A9CD1"), CoClass(typeof(RConcr_SNIP_ReinforceDataClass))]
    public interface RConcr_SNIP_ReinforceData : IRConcr_SNIP_ReinforceData
    {
    }
}
