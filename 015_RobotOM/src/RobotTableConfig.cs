namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("6ABCDF50-1649-11D2-97A7-0080C86BE4DF"), CoClass(typeof(RobotTableConfigClass))]
    public interface RobotTableConfig : IRobotTableConfig
    {
    }
}
