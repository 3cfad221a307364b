namespace RobotOM
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what the coclass of the same name with the suffix Class implements;
    /// its members are those of the interface it extends.
    /// </summary>
    [ComImport, Guid("79173860-0C32-11D3-98BF-0080C86BE4DF"), CoClass(typeof(RobotMultiSelectionClass))]
    public interface RobotMultiSelection : IRobotMultiSelection
    {
    }
}
