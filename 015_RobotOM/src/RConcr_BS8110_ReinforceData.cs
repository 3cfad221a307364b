namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("4E96DFF9-A86F-42FF-99EE-5DE6074C4ADE"), CoClass(typeof(RConcr_BS8110_ReinforceDataClass))]
    public interface RConcr_BS8110_ReinforceData : IRConcr_BS8110_ReinforceData
    {
    }
}
