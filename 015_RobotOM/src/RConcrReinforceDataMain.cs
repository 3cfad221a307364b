namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RConcrReinforceDataMainClass, whose default interface is IRConcrReinforceDataMain.
    /// </summary>
    [ComImport, Guid("05299D64-ADF1-5CE3-8E58-A52C40832AAF"), CoClass(typeof(RConcrReinforceDataMainClass))]
    public interface RConcrReinforceDataMain : IRConcrReinforceDataMain
    {
    }
}
