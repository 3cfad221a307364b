namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("41C82C12-ED1B-11D4-B8AF-0050DA76755E"), CoClass(typeof(RobotReportStdElementRtfClass))]
    public interface RobotReportStdElementRtf : IRobotReportStdElementRtf
    {
    }
}
