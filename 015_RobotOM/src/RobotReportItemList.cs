namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("A7474187-E3B0-4453-A439-9E3D5D41CEBD"), CoClass(typeof(RobotReportItemListClass))]
    public interface RobotReportItemList : IRobotReportItemList
    {
    }
}
