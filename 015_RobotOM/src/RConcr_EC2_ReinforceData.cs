namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("C5522D66-6F69-447F-A728-E76EF72E106F"), CoClass(typeof(RConcr_EC2_ReinforceDataClass))]
    public interface RConcr_EC2_ReinforceData : IRConcr_EC2_ReinforceData
    {
    }
}
