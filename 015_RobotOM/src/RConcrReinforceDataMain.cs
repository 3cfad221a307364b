namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("05299D64-ADF1-5CE3-8E58-A52C40832AAF"), CoClass(typeof(RConcrReinforceDataMainClass))]
    public interface RConcrReinforceDataMain : IRConcrReinforceDataMain
    {
    }
}
