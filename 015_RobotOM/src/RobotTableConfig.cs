namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of RobotTableConfigClass, whose default interface is IRobotTableConfig.
    /// </summary>
    [ComImport, Guid("6ABCDF50-1649-11D2-97A7-0080C86BE4DF"), CoClass(typeof(RobotTableConfigClass))]
    public interface RobotTableConfig : IRobotTableConfig
    {
    }
}
