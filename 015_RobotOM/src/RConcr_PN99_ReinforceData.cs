namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcr_PN99_ReinforceDataClass, whose default interface is IRConcr_PN99_ReinforceData.
    /// </summary>
    [ComImport, Guid("B72CDD22-5415-11D4-B841-0050DA76755E"), CoClass(typeof(RConcr_PN99_ReinforceDataClass))]
    public interface RConcr_PN99_ReinforceData : IRConcr_PN99_ReinforceData
    {
    }
}
