namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcr_EC2_ReinforceDataClass, whose default interface is IRConcr_EC2_ReinforceData.
    /// </summary>
    [ComImport, Guid("C5522D66-6F69-447F-A728-E76EF72E106F"), CoClass(typeof(RConcr_EC2_ReinforceDataClass))]
    public interface RConcr_EC2_ReinforceData : IRConcr_EC2_ReinforceData
    {
    }
}
