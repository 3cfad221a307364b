namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("71B2D408-5F5B-56B0-B9AD-19877912556F"), CoClass(typeof(RConcrReinforceDataClass))]
    public interface RConcrReinforceData : IRConcrReinforceData2
    {
    }
}
