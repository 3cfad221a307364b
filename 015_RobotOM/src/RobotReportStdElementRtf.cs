namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotReportStdElementRtfClass, whose default interface is IRobotReportStdElementRtf.
    /// </summary>
    [ComImport, Guid("41C82C12-ED1B-11D4-B8AF-0050DA76755E"), CoClass(typeof(RobotReportStdElementRtfClass))]
    public interface RobotReportStdElementRtf : IRobotReportStdElementRtf
    {
    }
}
