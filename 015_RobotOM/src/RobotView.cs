namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("C84EC324-C680-5848-A185-E9EAAB04B94C"), CoClass(typeof(RobotViewClass))]
    public interface RobotView : IRobotView2
    {
    }
}
