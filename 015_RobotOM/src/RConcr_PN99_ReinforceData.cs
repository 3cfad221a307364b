namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("B72CDD22-5415-11D4-B841-0050DA76755E"), CoClass(typeof(RConcr_PN99_ReinforceDataClass))]
    public interface RConcr_PN99_ReinforceData : IRConcr_PN99_ReinforceData
    {
    }
}
