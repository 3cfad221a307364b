namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("3BE0D392-1144-11D4-B7F6-0050DA76755E"), CoClass(typeof(RobotReportTemplateMngrClass))]
    public interface RobotReportTemplateMngr : IRobotReportTemplateMngr
    {
    }
}
