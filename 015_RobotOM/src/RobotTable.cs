namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("95582DE0-004C-11D2-9795-0080C86BE4DF"), CoClass(typeof(RobotTableClass))]
    public interface RobotTable : IRobotTable
    {
    }
}
