namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("613146FC-74B0-43AA-8B17-F1D978392AC5"), CoClass(typeof(RobotHtmlViewClass))]
    public interface RobotHtmlView : IRobotHtmlView
    {
    }
}
