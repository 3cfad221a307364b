namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("BF48F2C8-5180-11D4-B83E-0050DA76755E"), CoClass(typeof(RConcr_PN84_ReinforceDataClass))]
    public interface RConcr_PN84_ReinforceData : IRConcr_PN84_ReinforceData
    {
    }
}
