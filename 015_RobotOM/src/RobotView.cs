namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotViewClass, whose default interface is IRobotView2.
    /// </summary>
    [ComImport, Guid("C84EC324-C680-5848-A185-E9EAAB04B94C"), CoClass(typeof(RobotViewClass))]
    public interface RobotView : IRobotView2
    {
    }
}
