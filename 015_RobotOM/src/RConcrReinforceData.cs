namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcrReinforceDataClass, whose default interface is IRConcrReinforceData2.
    /// </summary>
    [ComImport, Guid("71B2D408-5F5B-56B0-B9AD-19877912556F"), CoClass(typeof(RConcrReinforceDataClass))]
    public interface RConcrReinforceData : IRConcrReinforceData2
    {
    }
}
