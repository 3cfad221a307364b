namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("1386EB35-ABF0-410F-85C1-D84721771947"), CoClass(typeof(RConcr_IS2000_ReinforceDataClass))]
    public interface RConcr_IS2000_ReinforceData : IRConcr_IS2000_ReinforceData
    {
    }
}
