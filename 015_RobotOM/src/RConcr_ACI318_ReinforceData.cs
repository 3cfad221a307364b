namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("85D0290B-0626-58A7-A3E9-707DA6B387DE"), CoClass(typeof(RConcr_ACI318_ReinforceDataClass))]
    public interface RConcr_ACI318_ReinforceData : IRConcr_ACI318_ReinforceData
    {
    }
}
