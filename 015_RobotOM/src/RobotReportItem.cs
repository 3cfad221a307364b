namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("9AA7A335-DA92-4409-B156-8BD5E432BCC3"), CoClass(typeof(RobotReportItemClass))]
    public interface RobotReportItem : IRobotReportItem
    {
    }
}
