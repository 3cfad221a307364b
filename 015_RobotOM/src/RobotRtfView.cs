namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotRtfViewClass, whose default interface is IRobotRtfView.
    /// </summary>
    [ComImport, Guid("D064BC90-C516-11D3-B7B6-0050DA76755E"), CoClass(typeof(RobotRtfViewClass))]
    public interface RobotRtfView : IRobotRtfView
    {
    }
}
