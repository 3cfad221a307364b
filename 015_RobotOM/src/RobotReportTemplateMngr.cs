namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotReportTemplateMngrClass, whose default interface is IRobotReportTemplateMngr.
    /// </summary>
    [ComImport, Guid("3BE0D392-1144-11D4-B7F6-0050DA76755E"), CoClass(typeof(RobotReportTemplateMngrClass))]
    public interface RobotReportTemplateMngr : IRobotReportTemplateMngr
    {
    }
}
