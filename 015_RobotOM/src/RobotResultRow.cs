namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("DAB65BBD-06B7-408F-9395-25C077BA97BA"), CoClass(typeof(RobotResultRowClass))]
    public interface RobotResultRow : IRobotResultRow
    {
    }
}
