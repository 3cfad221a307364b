namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotHtmlViewClass, whose default interface is IRobotHtmlView.
    /// </summary>
    [ComImport, Guid("613146FC-74B0-43AA-8B17-F1D978392AC5"), CoClass(typeof(RobotHtmlViewClass))]
    public interface RobotHtmlView : IRobotHtmlView
    {
    }
}
